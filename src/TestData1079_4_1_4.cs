/*
 * Holds one set of test parameters together with the result of running them, in a form that UI
 * bindings can watch. Each property setter stores a new value only when it differs from the
 * current one, then raises PropertyChanged with that property's name, so listeners hear only about
 * real changes. Equals and GetHashCode look only at the six input parameters, so two objects that
 * differ only in RunOrNot, Result or TestVerdict still compare equal. ClearResult resets the
 * outcome fields through their setters, so bound views are told about the reset.
 */
using System.ComponentModel;

namespace MivoZa
{
    public class TestData1079_4_1_4 : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional invoke does nothing when no handler is attached, which is always
        /// the case while the constructor runs.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        private bool _runOrNot;
        private double _amplitude;
        /// <summary>
        /// _duration, _sync, _mode, _overshootTime and _qrst are public, so code that writes them
        /// directly skips the setters and raises no PropertyChanged.
        /// </summary>
        public double _duration;

        public string _sync;
        public string _mode;
        public double _overshootTime;
        public string _qrst;
        private double _result;
        private string _testVerdict;

        public bool RunOrNot
        {
            get => _runOrNot;
            set
            {
                // Assigning the value already held raises no event.
                if (_runOrNot != value)
                {
                    _runOrNot = value;
                    OnPropertyChanged(nameof(RunOrNot));
                }
            }
        }
        public double Amplitude
        {
            get => _amplitude;
            set
            {
                // The check uses double ==, so assigning NaN when NaN is already stored still
                // counts as a change and raises the event each time.
                if (_amplitude != value)
                {
                    _amplitude = value;
                    OnPropertyChanged(nameof(Amplitude));
                }
            }
        }
        public double Duration
        {
            get => _duration;
            set
            {
                if (_duration != value)
                {
                    _duration = value;
                    OnPropertyChanged(nameof(Duration));
                }
            }
        }
        public string Sync
        {
            get => _sync;
            set
            {

                if (_sync != value)
                {
                    _sync = value;
                    OnPropertyChanged(nameof(Sync));
                }
            }
        }
        public string Mode
        {
            get => _mode;
            set
            {
                if (_mode != value)
                {
                    _mode = value;
                    OnPropertyChanged(nameof(Mode));
                }
            }
        }
        public double OvershootTime
        {
            get => _overshootTime;
            set
            {
                if (_overshootTime != value)
                {
                    _overshootTime = value;
                    OnPropertyChanged(nameof(OvershootTime));
                }
            }
        }
        public string QRST
        {
            get => _qrst;
            set
            {
                if (_qrst != value)
                {
                    _qrst = value;
                    OnPropertyChanged(nameof(QRST));
                }
            }
        }
        public double Result
        {
            get => _result;
            set
            {
                if (_result != value)
                {
                    _result = value;
                    OnPropertyChanged(nameof(Result));
                }
            }
        }
        public string TestVerdict
        {
            get => _testVerdict;
            set
            {
                if (_testVerdict != value)
                {
                    _testVerdict = value;
                    OnPropertyChanged(nameof(TestVerdict));
                }
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The as-cast gives null for unrelated types, so those compare unequal instead of
            // throwing.
            TestData1079_4_1_4 other = obj as TestData1079_4_1_4;
            if (other == null)
            {
                return false;
            }

            // 比较自定义的成员
            return Amplitude == other.Amplitude &&
                   Duration == other.Duration &&
                   Sync == other.Sync &&
                   Mode == other.Mode &&
                   OvershootTime == other.OvershootTime &&
                   QRST == other.QRST;
        }

        /// <summary>
        /// Mixes in exactly the fields Equals compares, so equal objects get equal hashes, and a
        /// null string adds 0. unchecked lets the multiply-add wrap on overflow instead of
        /// throwing; the first step gives 17 * 23 = 391 plus Amplitude's hash.
        /// </summary>
        public override int GetHashCode()
        {
            // 计算 hash 值
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + Amplitude.GetHashCode();
                hash = hash * 23 + Duration.GetHashCode();
                hash = hash * 23 + (Sync?.GetHashCode() ?? 0);
                hash = hash * 23 + (Mode?.GetHashCode() ?? 0);
                hash = hash * 23 + OvershootTime.GetHashCode();
                hash = hash * 23 + (QRST?.GetHashCode() ?? 0);
                return hash;
            }
        }

        public void ClearResult()
        {
            // Goes through the setters, so an event fires only for a field that was not already 0
            // or "".
            Result = 0;
            TestVerdict = "";
        }

        /// <summary>
        /// Every argument goes through its setter, so values are stored the same way later
        /// assignments store them.
        /// </summary>
        public TestData1079_4_1_4(bool run, double amp, double duration, string sync, string mode, double overshootTime, string qrst, double result, string verdict)
        {
            this.RunOrNot = run;
            this.Amplitude = amp;
            this.Duration = duration;
            this.Sync = sync;
            this.Mode = mode;
            this.OvershootTime = overshootTime;
            this.QRST = qrst;
            this.Result = result;
            this.TestVerdict = verdict;
        }
    }
}
