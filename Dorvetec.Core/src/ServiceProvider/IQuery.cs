namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// A query over records of TBase: filter, sort, group or select.
	/// </summary>
	public interface IQuery<TBase> : INarrowable<TBase, IQuery<TBase>>, ISelectable<TBase>, IDirectSelectable<TBase>, IGroupable<TBase>,
		ISortable<TBase, TBase, ISortedQuery<TBase>>
		where TBase : IRecord {
	}

	/// <summary>
	/// A query that already has an order; further keys come through ThenBy.
	/// </summary>
	public interface ISortedQuery<TBase> : INarrowable<TBase, ISortedQuery<TBase>>, ISorted<TBase, TBase, ISortedQuery<TBase>>, ISelectable<TBase>,
		IDirectSelectable<TBase>
		where TBase : IRecord {
	}

	/// <summary>
	/// A grouped query; it can be sorted by group values and selected from.
	/// </summary>
	public interface IGroupedQuery<TBase, TGroup> : ISortedGroupedQuery<TBase, TGroup>,
		ISortable<TBase, IGroup<TBase, TGroup>, ISortedGroupedQuery<TBase, TGroup>>
		where TBase : IRecord {
	}

	public interface ISortedGroupedQuery<TBase, TGroup> : ISelectable<IGroup<TBase, TGroup>>,
		ISorted<TBase, IGroup<TBase, TGroup>, ISortedGroupedQuery<TBase, TGroup>>
		where TBase : IRecord {
	}
}
