using System.ComponentModel;

namespace Core
{
    public static class FormHelper
    {
        /// <summary>
        /// A background worker for one job; the caller adds DoWork and starts it.
        /// </summary>
        public static BackgroundWorker CreateBackGroundWorker()
        {
            return new BackgroundWorker();
        }
    }
}
