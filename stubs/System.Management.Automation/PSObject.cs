// Stand-in for Windows PowerShell: an output object of a cmdlet, its properties looked up by name
// whatever their case.
using System;
using System.Collections.Generic;

namespace System.Management.Automation
{
    public class PSObject
    {
        public Dictionary<string, PSPropertyInfo> Properties { get; } = new Dictionary<string, PSPropertyInfo>(StringComparer.OrdinalIgnoreCase);

        internal PSObject Add(string name, object value)
        {
            Properties[name] = new PSPropertyInfo { Value = value };
            return this;
        }
    }

    public class PSPropertyInfo
    {
        public object Value { get; set; }
    }

    /// <summary>
    /// Thrown by Invoke when a cmdlet fails.
    /// </summary>
    public class CmdletInvocationException : Exception
    {
        public CmdletInvocationException(string message) : base(message)
        {
        }
    }
}
