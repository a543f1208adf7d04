/*
 * Per-instance file service contract requiring a transaction, for creating, writing, moving and
 * deleting files by name; CreateFile returns a FileStream.
 */
using System;
using System.IO;

namespace Dorvetec.ServiceProvider
{
    [Instantiation(InstantiationModel.Instanced)]
    [Transaction(TransactionModel.Required)]
    public interface IFileSystem : IService, IDisposable
    {
        FileStream CreateFile(string name);
        void WriteFile(string name, byte[] content);

        void MoveFile(string source, string destination);
        void DeleteFile(string name);
    }
}
