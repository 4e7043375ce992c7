/*
 * Holds one test case's settings (amplitude, duration, sync, mode, overshoot time, QRST), along
 * with a run flag, a numeric result and a verdict, and raises PropertyChanged for bound views only
 * when a property's value actually changes. Equality and hashing use just the six settings, so two
 * cases with the same settings are equal whatever their run flag, result or verdict. ClearResult
 * resets only the result and verdict, leaving the settings and the run flag as they are.
 */
using System.ComponentModel;

namespace MivoZa
{
    public class TestData227_13 : INotifyPropertyChanged
    {
        bool _runOrNot;

        double _amplitude;
        /// <summary>
        /// These setting fields are public, so assigning them directly changes the value without
        /// raising PropertyChanged; only the properties notify.
        /// </summary>
        public double _duration;
        public string _sync;
        public string _mode;

        public double _overshootTime;
        public string _qrst;

        double _result;
        string _testVerdict;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Receives the literal property name; when nothing has subscribed, the null-conditional
        /// call does nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool RunOrNot
        {
            get { return _runOrNot; }
            // Every setter in this class follows this pattern: assigning the value already held
            // raises no event, so repeated writes of an unchanged value cause no refresh in bound
            // views.
            set
            {
                if (_runOrNot != value)
                {
                    _runOrNot = value;
                    OnPropertyChanged("RunOrNot");
                }
            }
        }
        public double Amplitude
        {
            get { return _amplitude; }
            set
            {
                if (_amplitude != value)
                {
                    _amplitude = value;
                    OnPropertyChanged("Amplitude");
                }
            }
        }
        public double Duration
        {
            get { return _duration; }
            set
            {
                if (_duration != value)
                {
                    _duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }
        public string Sync
        {
            get { return _sync; }
            set
            {
                if (_sync != value)
                {
                    _sync = value;
                    OnPropertyChanged("Sync");
                }
            }
        }
        public string Mode
        {
            get { return _mode; }
            set
            {
                if (_mode != value)
                {
                    _mode = value;
                    OnPropertyChanged("Mode");
                }
            }
        }

        public double OvershootTime
        {
            get { return _overshootTime; }
            set
            {
                if (_overshootTime != value)
                {
                    _overshootTime = value;
                    OnPropertyChanged("OvershootTime");
                }
            }
        }
        public string QRST
        {
            get { return _qrst; }
            set
            {
                if (_qrst != value)
                {
                    _qrst = value;
                    OnPropertyChanged("QRST");
                }
            }
        }
        public double Result
        {
            get { return _result; }
            set
            {
                if (_result != value)
                {
                    _result = value;
                    OnPropertyChanged("Result");
                }
            }
        }
        public string TestVerdict
        {
            get { return _testVerdict; }
            set
            {
                if (_testVerdict != value)
                {
                    _testVerdict = value;
                    OnPropertyChanged("TestVerdict");
                }
            }
        }

        /// <summary>
        /// A null or an object of another type gives false; otherwise the six settings are compared
        /// with == on the doubles and ordinal string equality, ignoring RunOrNot, Result and
        /// TestVerdict.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as TestData227_13;
            if (other == null)
            {
                return false;
            }

            return this.Amplitude == other.Amplitude &&
                this.Duration == other.Duration &&
                this.Sync == other.Sync &&
                this.Mode == other.Mode &&
                this.OvershootTime == other.OvershootTime &&
                this.QRST == other.QRST;
        }

        public override int GetHashCode()
        {
            // Combines the same six settings as Equals, seeded with 17 and multiplied by 23 at
            // each step, with a null string counting as 0. For an all-default instance (0.0
            // doubles, null strings) every term adds 0, so the sum is 17 × 23^6 = 2516610113,
            // which wraps to -1778357183 in the default unchecked context. Because the settings
            // are mutable, changing one after the object is placed in a hashed collection changes
            // its hash.
            return (((((17 * 23 + this.Amplitude.GetHashCode()) * 23 + this.Duration.GetHashCode()) * 23 +
                (this.Sync?.GetHashCode() ?? 0)) * 23 + (this.Mode?.GetHashCode() ?? 0)) * 23 +
                this.OvershootTime.GetHashCode()) * 23 + (this.QRST?.GetHashCode() ?? 0);
        }

        /// <summary>
        /// Goes through the setters, so Result and TestVerdict each notify only if they held
        /// something other than 0 and an empty string.
        /// </summary>
        public void ClearResult()
        {
            Result = 0;
            TestVerdict = "";
        }

        public TestData227_13(bool run, double amp, double duration, string sync, string mode, double overshootTime, string qrst, double result,
            string verdict)
        {
            // Assigned through the properties, but no handler can be attached yet, so no events
            // are observed during construction.
            RunOrNot = run;
            Amplitude = amp;
            Duration = duration;
            Sync = sync;
            Mode = mode;
            OvershootTime = overshootTime;
            QRST = qrst;
            Result = result;
            TestVerdict = verdict;
        }
    }
}
