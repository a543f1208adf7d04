/*
 * Makes the given transaction Current of its Context base.
 */
namespace Dorvetec.ServiceProvider
{
	public class TransactionContext : Context<Transaction>
	{
		internal TransactionContext(Transaction tr)
		{
			Current = tr;
		}
	}
}
