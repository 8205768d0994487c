/*
 * Shows a BackgroundWorker's progress: the bar runs as a marquee until the worker first reports
 * progress, then switches to blocks and shows each reported percentage.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class BackgroundProgressBar : ProgressBar
    {
        private BackgroundWorker worker;
        public BackgroundWorker Worker 
        {
            get { return worker; }
            set
            {
                // Assigning a different worker resets the bar to marquee and moves the handler
                // from the old worker to the new one, so only the current worker drives it.
                if (worker != value)
                {
                    Value = 0;
                    this.Style = ProgressBarStyle.Marquee;
                    if(worker != null)
                        worker.ProgressChanged -= worker_ProgressChanged;
                    worker = value;
                    if(worker != null)
                        worker.ProgressChanged += worker_ProgressChanged;
                }
            }
        }

        public BackgroundProgressBar() { }

        public BackgroundProgressBar(BackgroundWorker worker) : this()
        {
            this.worker = worker;
            this.worker.ProgressChanged += worker_ProgressChanged;
        }
        
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.Style == ProgressBarStyle.Marquee)
                this.Style = ProgressBarStyle.Blocks;

            // ProgressPercentage is used as Value unchanged, so it must lie between Minimum and
            // Maximum or the setter throws.
            Value = e.ProgressPercentage;
        }
    }
}
