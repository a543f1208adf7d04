using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    /// <devdoc>
    /// <para>Specifies the password modes of encrypting.</para>
    /// </devdoc>
    public enum PasswordMode 
    {
        /// <summary>
        /// Numeric values are explicit and may be stored, so they must not be renumbered.
        /// </summary>
        MD5=0,
        Plain=1,
        MD5Salt=2,
        SHA=3,
        SHASalt=4,
        Domain=5,
        Group=6
    }

    /// <summary>
    /// Supplies an extra tab page for editing the given user.
    /// </summary>
    interface ITabProvider
    {
        TabPage Create(IUser record);
    }

   
}
