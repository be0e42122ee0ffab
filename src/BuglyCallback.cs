/*
 * Base class for handlers of a Unity log condition, stack trace and type.
 */
using UnityEngine;

public abstract class BuglyCallback
{
    public abstract void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type);

}
