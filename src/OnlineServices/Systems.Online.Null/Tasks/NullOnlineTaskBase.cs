/*
 * Base for the null request tasks: Execute immediately marks the task succeeded, the Status setter
 * raises StateChanged only when the value changes, and subclasses preset Result through
 * mTaskResult. Error is never set.
 */
using Carbon.Online;

namespace Systems.Online.Null.Tasks
{
    public abstract class NullOnlineTaskBase<T> : IRequest<T>
    {
        public RequestStatus Status
        {
            get => (mTaskStatus);
            set
            {
                // Skipping unchanged values keeps a second Execute from notifying handlers again.
                if (value != mTaskStatus)
                {
                    mTaskStatus = value;
                    mStatusChanged?.Invoke(this, mTaskStatus);
                }
            }
        }

        public bool Execute()
        {
            Status = RequestStatus.Succeded;

            return (true);
        }

        public bool Terminate()
        {
            // Terminate returns false once the task has succeeded or has already been terminated.
            if (mTaskStatus == RequestStatus.Succeded || mTaskStatus == RequestStatus.Terminated)
            {
                return (false);
            }

            // This writes the field, not Status, so StateChanged handlers are not told of the
            // termination.
            mTaskStatus = RequestStatus.Terminated;

            return (true);
        }

        event RequestStatusChanged IRequest.StateChanged
        {
            add { mStatusChanged += value; }
            remove { mStatusChanged -= value; }
        }

        public T Result { get => mTaskResult; set => mTaskResult = value; }

        public IRequestError Error { get; }

        protected T mTaskResult;

        protected RequestStatus mTaskStatus;

        protected event RequestStatusChanged mStatusChanged;
    }
}
