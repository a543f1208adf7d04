/*
 * Supplies fixed brand values through virtual properties that a derived brand can override: a
 * display name, an icon and a logo from embedded resources, two service addresses and a program
 * kind.
 */
using System;
using System.Drawing;

namespace Dorvetec.ServiceProvider.BuiltIn
{
    public class DorvetecBrand : ServiceBase, IBrand
    {
        public virtual String PrimaryName 
        {
            get { return "Dorvetec"; }
        }

        public virtual Icon Icon
        {
            get { return Dorvetec.Core.Resources.Icons.logo; }
        }

        public virtual Uri CallHomeURL
        {
            // A new Uri object is built on every read of this property.
            get { return new Uri("https://vendor.example/chs/"); }
        }

        public virtual Uri UpdateURL
        {
            get { return new Uri("https://vendor.example/updates/"); }
        }

        public virtual ProgramKind Program
        {
            get { return ProgramKind.Dorvetec; }
        }

        public virtual Image Logo
        {
            get { return Dorvetec.Core.Resources.Icons.placeholder; }
        }
    }
}
