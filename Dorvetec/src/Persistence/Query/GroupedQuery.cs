/*
 * Provides the grouped step of the fluent query chain for TBase records grouped by TGroup, and it
 * holds no state of its own. Select leads to a selected query of TResult. OrderBy,
 * OrderByDescending, ThenBy and ThenByDescending each return a new GroupedQuery typed as the
 * sorted grouped query, so further ThenBy calls reach the same class.
 */
using System;
using Dorvetec.ServiceProvider;
using System.Linq.Expressions;

namespace Dorvetec.Persistence.Query
{
    class GroupedQuery<TBase, TGroup> : IGroupedQuery<TBase, TGroup>
        where TBase : IRecord

    {


        public ISelectedQuery<TResult> Select<TResult>(Expression<Func<IGroup<TBase, TGroup>, TResult>> selector)
        {
            return new SelectedQuery<TResult>();
        }

        public ISortedGroupedQuery<TBase, TGroup> OrderBy(Expression<Func<IGroup<TBase, TGroup>, object>> order)
        {
            return new GroupedQuery<TBase, TGroup>();
        }

        public ISortedGroupedQuery<TBase, TGroup> OrderByDescending(Expression<Func<IGroup<TBase, TGroup>, object>> order)
        {
            return new GroupedQuery<TBase, TGroup>();
        }

        public ISortedGroupedQuery<TBase, TGroup> ThenBy(Expression<Func<IGroup<TBase, TGroup>, object>> order)
        {
            return new GroupedQuery<TBase, TGroup>();
        }

        public ISortedGroupedQuery<TBase, TGroup> ThenByDescending(Expression<Func<IGroup<TBase, TGroup>, object>> order)
        {
            return new GroupedQuery<TBase, TGroup>();
        }

    }
}
