/*
 * A persistent role record whose Name is the key Authentication looks roles up by; ToString
 * returns an empty string for an unnamed role rather than null.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    [Table("Roles", "ROL")]
    [Serializable]
    public abstract class Role : ExtendedRecordBase<Role>, IRole
    {
        [Persistent, Length(255)]
        public abstract string Name { get; set; }
        #region IRole Members
        public IRecord Record { get { return this; } }

        #endregion

        public override string ToString()
        {
            return Name ?? "";
        }
    }
}
