using System;

namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// This is an accessor interface for fields
    /// </summary>
    public interface IFieldInfo
    {
        /// <summary>
        /// Name and DBName are separate, so a field name can differ from its database column name.
        /// </summary>
        string Name { get; }
        string DBName { get; }
        Type DBType { get; }
        int Length { get; }
        /// <summary>
        /// Length and Precision are both part of the field's database description.
        /// </summary>
        int Precision { get; }
        bool Unique { get; }
    }    
}
