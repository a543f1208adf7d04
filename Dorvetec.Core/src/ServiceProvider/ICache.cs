/*
 * Defines a record cache: ICache hands out a typed ICache<T> for each record type. The typed cache
 * can be filled from a query expression, a list of items or all records, read by id or predicate,
 * and changed by insert, update and delete. IChangeRecord describes a change entry with its time,
 * kind and operator.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider
{
    public interface IChangeRecord : IRecord, ICloneable, IFormattable
    {
        DateTime DateTime { get; }
        ChangeKind ChangeKind { get; }
        string Operator { get; }
    }

    public interface ICache<T> : IDisposable where T : IRecord
    {
        void Fill();
        void Fill(System.Linq.Expressions.Expression<Func<T, bool>> expression);
        void Fill(System.Collections.Generic.IEnumerable<T> items);
        void Invalidate();

        ICache<T> Flush();

        T GetById(long id);

        System.Collections.Generic.IEnumerable<T> GetAll();
        /// <summary>
        /// Takes a plain Predicate, while Fill and Where take Expression trees.
        /// </summary>
        System.Collections.Generic.IEnumerable<T> GetWhere(Predicate<T> expression);

        void Insert(T record);
        void Update(T record);
        void Delete(T record);

        ICache<T> WithAll();
        ICache<T> With(System.Collections.Generic.IEnumerable<T> items);
        ICache<T> Where(System.Linq.Expressions.Expression<Func<T, bool>> expression);
    }

    [Transaction(TransactionModel.AutoReadOnly)]
    [Instantiation(InstantiationModel.TransactionalSingleton)]
    public interface ICache : IService, IDisposable
    {
        ICache<T> For<T>() where T : IRecord;
    }
}
