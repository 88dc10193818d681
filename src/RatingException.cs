/*
 * Carries one or more error codes with a message for each, plus an optional root cause, as a
 * java.lang.Exception. Every constructor funnels into initArrays, which pads the shorter of the
 * two arrays so both end up the same length with at least one entry. The getters and
 * getLoggingText rely on that equal length. The first message also becomes the base exception
 * message.
 */
namespace com.priravik.rate;
using System;
// modified to normalize errorCodes and msgs length (pad if too short)
//---------------------------------------------------------------------------
// RatingException
//---------------------------------------------------------------------------
public class RatingException : java.lang.Exception
{
    /// <summary>
    /// Set only by the three-argument constructor; a .NET cause reaches it through toJavaException.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public java.lang.Exception rootCause;
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public string[] msgs;
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public int[] errorCodes;

    //
    // List of errorCodes
    //
    public const int GENERAL_ERROR = 999;

    private const long serialVersionUID = 1;

    /// <summary>
    /// A null msg still makes a one-element array, so msgs[0] stays null rather than becoming an
    /// empty string, because initArrays replaces only a null or empty array.
    /// </summary>
    public RatingException(string msg)
        : this(new string[] { msg })
    {
    }

    public RatingException(int errorCode, string msg)
        : this(new int[] { errorCode }, new string[] { msg })
    {
    }

    public RatingException(int errorCode, string msg, System.Exception cause)
        : this(new int[] { errorCode }, new string[] { msg }, toJavaException(cause))
    {
    }

    public RatingException(string[] msgs)
        : base((
        (msgs != null && msgs.Length > 0) ? msgs[0] : ""))
    {
        rootCause = null;
        this.msgs = null;
        errorCodes = null;
        initArrays(null, msgs);
    }

    public RatingException(int[] errorCodes, string[] msgs)
        : base((
        (msgs != null && msgs.Length > 0) ? msgs[0] : ""))
    {
        rootCause = null;
        this.msgs = null;
        this.errorCodes = null;
        initArrays(errorCodes, msgs);
    }

    public RatingException(int[] errorCodes, string[] msgs, java.lang.Exception cause)
        :
        base((
        (msgs != null && msgs.Length > 0) ? msgs[0] : ""))
    {
        rootCause = null;
        this.msgs = null;
        this.errorCodes = null;
        initArrays(errorCodes, msgs);
        rootCause = cause;
    }


    /// <summary>
    /// .NET exceptions (e.g. System.IO.IOException from the file readers) are kept as the cause
    /// through a java.lang.Exception carrying their text.
    /// </summary>
    private static java.lang.Exception toJavaException(System.Exception cause)
    {
        if (cause == null || cause is java.lang.Exception)
            return (java.lang.Exception) cause;
        return new java.lang.Exception(cause.ToString());
    }

    private void initArrays(int[] errorCodes, string[] msgs)
    {
        int length;
        int i;
        int j;

        // Guarantees at least one code, so getErrorCode has an index 0 to read.
        if (errorCodes == null || errorCodes.Length < 1)
        {
            int[] codes = new int[1];
            codes[0] = GENERAL_ERROR;
            errorCodes = codes;
        }

        length = errorCodes.Length;

        if (msgs == null || msgs.Length < 1)
        {
            string[] messages = new string[1];
            messages[0] = "";
            msgs = messages;
        }

        // The result length is the longer of the two inputs; e.g. codes {101,102,103} with msgs
        // {"a"} gives length 3, and msgs becomes {"a","",""}.
        if (msgs.Length > length)
            length = msgs.Length;

        this.errorCodes = new int[length];
        java.lang.System.arraycopy(errorCodes, 0, this.errorCodes, 0, errorCodes.Length);

        // Pads missing codes with GENERAL_ERROR; for codes null and msgs {"x","y"} the codes
        // become {999,999}.
        for (i = errorCodes.Length; i < length; i++)
            this.errorCodes[i] = GENERAL_ERROR;

        this.msgs = new string[length];
        java.lang.System.arraycopy(msgs, 0, this.msgs, 0, msgs.Length);

        for (j = msgs.Length; j < length; j++)
            this.msgs[j] = "";
    }

    public virtual int getErrorCode()
    {
        return (errorCodes[0]);

    }

    /// <summary>
    /// Returns the stored array itself, so a caller's changes to its elements show up in later
    /// getErrorCode and getLoggingText calls.
    /// </summary>
    public virtual int[] getAllErrorCodes()
    {
        return (errorCodes);

    }

    public virtual string[] getAllMessages()
    {
        return (msgs);

    }

    public virtual java.lang.Throwable getCause()
    {
        return (rootCause);
    }

    public virtual string getLoggingText()
    {
        string loggingText = "RatingException: ";

        // Builds one "[code] message" segment per entry, joined by newlines with none after the
        // last; codes {999,208} with msgs {"x","y"} give "RatingException: [999] x\n[208] y".
        // initArrays leaves both arrays the same length, so msgs[i] stays in range.
        for (int i = 0; i < errorCodes.Length; i++)
        {
            loggingText = new java.lang.StringBuffer().append(loggingText).append("[").append(errorCodes[i]).append("] ").append(msgs[i]).ToString();
            if (i < errorCodes.Length - 1)
                loggingText = new java.lang.StringBuffer().append(loggingText).append("\n").ToString();
        }

        return (loggingText);
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return (base.MemberwiseClone());
    }
};
