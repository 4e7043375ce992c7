/*
 * A change-notifying record of one test case: a run flag, heart rate, amplitude and duration, plus
 * a result. Each property setter stores a new value and raises PropertyChanged only when the value
 * actually differs. Equality and hashing are built from heart rate, amplitude and duration alone,
 * so the run flag and the result never affect them.
 */
using System.ComponentModel;

namespace MivoZa
{
    public class TestData227_15 : INotifyPropertyChanged
    {
        bool _runOrNot;

        /// <summary>
        /// This field is public, so writing it directly skips the change check and raises no
        /// PropertyChanged, unlike the HeartRate setter.
        /// </summary>
        public double _heartRate;

        double _amplitude;

        /// <summary>
        /// Like _heartRate, a direct write here notifies no listener.
        /// </summary>
        public double _duration;

        double _result;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool RunOrNot
        {
            get
            {
                return _runOrNot;
            }
            set
            {
                // Setting the same value again is a no-op, so bindings are not refreshed
                // needlessly.
                if (_runOrNot != value)
                {
                    _runOrNot = value;
                    OnPropertyChanged("RunOrNot");
                }
            }
        }

       

        public double HeartRate
        {
            get { return _heartRate; }
            set
            {
                if (_heartRate != value)
                {
                    _heartRate = value;
                    OnPropertyChanged("HeartRate");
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

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            TestData227_15 d = obj as TestData227_15;
            if (d == null)
                return false;

            // Uses double ==, so a NaN field makes a record unequal even to itself, while 0.0 and
            // -0.0 compare equal.
            return (HeartRate == d.HeartRate) && (Amplitude == d.Amplitude) && (Duration == d.Duration);
        }

        public override int GetHashCode()
        {
            // This hashes the same three fields Equals compares, starting from 17 * 23 = 391, so
            // equal records hash alike.
            return (((unchecked(17 * 23) + HeartRate.GetHashCode()) * 23 + Amplitude.GetHashCode()) * 23 + Duration.GetHashCode());
        }

        public void ClearResult()
        {
            // Goes through the setter, so listeners are told only if Result was nonzero.
            Result = 0;
        }

        public TestData227_15(bool run, double heartRate, double amp, double duration, double result)
        {
            // No handler can be attached yet, so the notifications raised here reach nobody.
            RunOrNot = run;
            HeartRate = heartRate;
            Amplitude = amp;
            Duration = duration;
            Result = result;
        }
    }

}
