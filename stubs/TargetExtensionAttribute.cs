// Stand-in for LogicNP.EZShellExtensions (a commercial shell-extension framework that no registry
// serves): the attribute that names the kind of object an extension is for. See README.
using System;

namespace LogicNP.EZShellExtensions
{
    /// <summary>
    /// Names the target ("ADSI" for directory objects) under which RegisterExtension records the
    /// extension for the host.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class TargetExtensionAttribute : Attribute
    {
        public TargetExtensionAttribute(string target, bool flag)
        {
            Target = target;
        }

        public string Target { get; private set; }
    }
}
