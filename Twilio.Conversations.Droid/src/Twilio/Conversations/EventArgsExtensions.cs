/*
 * Three immutable EventArgs classes, each wrapping one value given to its constructor and exposing
 * it through a read-only property: a byte count for progress, a media sid on completion, and an
 * ErrorInfo on failure.
 */
using Android.Runtime;

namespace Twilio.Conversations;

public class ProgressEventArgs : System.EventArgs
{
    long bytesSent;

    public ProgressEventArgs(long bytesSent)
    {
        this.bytesSent = bytesSent;
    }

    public long BytesSent => bytesSent;
}

public class CompletedEventArgs : System.EventArgs
{
    string mediaSid;

    public CompletedEventArgs(string mediaSid)
    {
        this.mediaSid = mediaSid;
    }

    public string MediaSid => mediaSid;
}

public class FailedEventArgs : System.EventArgs
{
    Com.Twilio.Util.ErrorInfo errorInfo;

    public FailedEventArgs(Com.Twilio.Util.ErrorInfo errorInfo)
    {
        this.errorInfo = errorInfo;
    }

    public Com.Twilio.Util.ErrorInfo ErrorInfo => errorInfo;
}
