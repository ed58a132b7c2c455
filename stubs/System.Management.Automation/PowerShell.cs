// Stand-in for Windows PowerShell: collects one cmdlet with its parameters and runs it against the
// stand-in of Windows in WindowsStandin.cs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Management.Automation
{
    public sealed class PowerShell : IDisposable
    {
        private string command;
        // Parameter names match whatever their case, as in PowerShell; a switch is stored as true.
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        public PowerShell AddCommand(string cmdlet)
        {
            command = cmdlet;
            return this;
        }

        public PowerShell AddParameter(string parameterName)
        {
            return AddParameter(parameterName, true);
        }

        public PowerShell AddParameter(string parameterName, object value)
        {
            parameters[parameterName] = value;
            return this;
        }

        public Collection<PSObject> Invoke()
        {
            return new Collection<PSObject>(WindowsStandin.Run(command, parameters));
        }

        public void Dispose()
        {
        }
    }
}
