using System;
using Dorvetec.Core.Resources;
using System.Drawing;


namespace Dorvetec.ServiceProvider.BuiltIn
{
    /// <summary>
    /// Brand for the archive edition: name, icon and program kind are fixed, and no call-home or
    /// update address is given.
    /// </summary>
    public class DokumentacjaBrand : ServiceBase, IBrand
    {
        /// <summary>
        /// Gets the name of the branded application
        /// </summary>
        public virtual string PrimaryName => "Dokumentator";

        /// <summary>
        /// Gets the icon of the branded application
        /// </summary>
        public virtual Icon Icon => Icons.dokumentacja;

        /// <summary>
        /// Gets the Call Home URL of the branded application
        /// </summary>
        public virtual Uri CallHomeURL => null;

        /// <summary>
        /// Gets the Update URL of the branded application
        /// </summary>
        public virtual Uri UpdateURL => null;

        /// <summary>
        /// The kind of application for which licensing will be made (UI elements, URLs etc)
        /// </summary>
        public virtual ProgramKind Program => ProgramKind.Archiwum;

        /// <summary>
        /// Null here means this brand provides no logo image.
        /// </summary>
        public virtual Image Logo => null;
    }
}
