/*
 * Singleton key-value configuration contract: string indexer, typed getters taking a fallback
 * default, Set accepting any object, and Clone.
 */
using System;

namespace Dorvetec.ServiceProvider
{
    [Instantiation(InstantiationModel.Singleton)]
    [Transaction(TransactionModel.AutoReadOnly)]
    public interface IConfiguration : IService, IDisposable
    {
        string this[string key] { get; set; }

        string GetString(string key, string _default);
        int GetInt(string key, int _default);
        bool GetBool(string key, bool _default);

        void Set(string key, object value);

        IConfiguration Clone();

    }
}
