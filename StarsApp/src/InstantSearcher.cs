/*
 * A debounced search driver for subclasses. Each change to SearchString, usually fed from a
 * TextBox, restarts a Windows Forms delay timer when AutoSearchEnabled is on. When the timer ticks
 * on the UI thread, handlers of PerformingSearch may cancel. Otherwise PerformSearch runs on a new
 * BackgroundWorker, and its result raises SearchSucceeded or SearchFailed. Validating the text box
 * runs a pending search at once instead of waiting.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public abstract class InstantSearcher
    {
        private bool _autoSearchEnabled;

        public InstantSearcher()
        {
            // The timer starts disabled with a 500 ms interval. AutoSearchEnabled defaults to
            // false, so nothing runs until it is switched on.
            _delayTimer = new Timer();
            _delayTimer.Tick += new System.EventHandler((o, e) => DelayTimerCallback());
            _delayTimer.Enabled = false;
            _delayTimer.Interval = 500;
        }

        //Textbox constructor
        public InstantSearcher(System.Windows.Forms.TextBox textBox)
            : this()
        {
            // Every edit copies the text. The setter ignores unchanged text, so that case raises
            // no event and does not restart the timer.
            textBox.TextChanged += new System.EventHandler((o, e) => {this.SearchString = textBox.Text;});
            // When input is validated, a search that is still waiting runs immediately.
            textBox.Validated += new System.EventHandler((o, e) => {ExpireTimerIfRunning();});
            // Stopping the timer here prevents a pending tick from starting a search after the box
            // is gone.
            textBox.Disposed += new System.EventHandler((o, e) => {StopTimer();});
        }

        public bool AutoSearchEnabled
        {
            get { return _autoSearchEnabled; }
            set 
            {
                // Turning the flag off also cancels a pending search. Turning it on starts nothing
                // until SearchString next changes.
                if (!value)
                {
                    StopTimer();
                }

                _autoSearchEnabled = value;
            }
        }
        
        private string _searchString;
        public string SearchString { 
            get { return _searchString; }
            set
            {
                if(_searchString != value)
                {
                    _searchString = value;

                    OnSearchStringChanged(System.EventArgs.Empty);
                }
            }
        }
        public event System.EventHandler SearchStringChanged;
        protected virtual void OnSearchStringChanged(System.EventArgs e)
        {
            var h = SearchStringChanged;

            if (h != null)
                h(this, e);

            // The timer is restarted after the handlers run. Example: "A" starts a 500 ms wait,
            // and "B" typed 200 ms later restarts it, so the search runs once, 500 ms after "B",
            // with "AB".
            if (AutoSearchEnabled)
                SetTimer();
        }

        #region AutoSearch

        private Timer _delayTimer;

        [DefaultValue(500)]
        public int SearchDelay 
        { 
            get { return _delayTimer.Interval; }
            set { _delayTimer.Interval = value; }
        }
        
        private void DelayTimerCallback()
        {
            // A Windows Forms timer repeats, so it is stopped first to make each countdown fire
            // only once. The flag is checked again in case it was cleared while the timer was
            // waiting.
            StopTimer();
            
            if (AutoSearchEnabled)
                OnPerformingSearch(new CancelEventArgs());
        }

        protected void SetTimer()
        {
            // Stopping before starting makes the full delay count from this call.
            _delayTimer.Stop();   
            _delayTimer.Start();
        }

        protected void ExpireTimerIfRunning()
        {
            // This does nothing when no search is pending, so validating without having typed
            // starts no search.
            if(TimerRunning)
            {
                StopTimer();
                DelayTimerCallback();
            }
        }

        protected void StopTimer()
        {
            _delayTimer.Stop();
        }

        protected bool TimerRunning
        {
            // Enabled is true only between Start and Stop, which means a search is waiting.
            get { return _delayTimer.Enabled; }
        }

        #endregion

        /// <summary>
        /// The event has no access modifier, so it is private and only code in this class can
        /// attach handlers.
        /// </summary>
        event CancelEventHandler PerformingSearch;
        protected virtual void OnPerformingSearch(CancelEventArgs e)
        {
            var h = PerformingSearch;

            if (h != null)
                h(this, e);

            // Any handler that sets Cancel stops the search for this tick.
            if (!e.Cancel)
            {
                PerformBackgroundSearch();
            }
        }   
        protected abstract bool PerformSearch();
        public void PerformBackgroundSearch()
        {
            // Each call creates a new worker, and the method is public, so overlapping searches
            // can run and finish in any order. PerformSearch reads SearchString when it runs, not
            // when the call was made.
            BackgroundWorker searchWorker = new BackgroundWorker();

            searchWorker.DoWork += new DoWorkEventHandler(
                (s, e) => e.Result = PerformSearch());

            searchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                (s, e) =>
                {
                    // Completion runs on the thread that started the worker, normally the UI
                    // thread, so handlers may touch controls. An exception in PerformSearch is
                    // reported as a failed search.
                    if (e.Error == null && (bool)e.Result)
                        OnSearchSucceeded(System.EventArgs.Empty);
                    else
                        OnSearchFailed(System.EventArgs.Empty);
                }
            );

            searchWorker.RunWorkerAsync();
        }

        public event System.EventHandler SearchSucceeded;
        protected virtual void OnSearchSucceeded(System.EventArgs e)
        {
            var h = SearchSucceeded;

            if (h != null)
                h(this, e);
        }

        public event System.EventHandler SearchFailed;
        protected virtual void OnSearchFailed(System.EventArgs e)
        {
            var h = SearchFailed;

            if (h != null)
                h(this, e);
        }
    }
}
