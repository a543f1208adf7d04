/*
 * Adds uniqueness checks for records of type T to bound edit controls. InstallUniqueValidator
 * hooks the Validating handler only when the bound type is T or derived from it. The handler
 * resolves the control's bound member with FindBinding and asks persistence for another record
 * holding the same value. On a conflict it marks the control through errorProvider, cancels
 * validation and logs a warning. It uses the edit form's parent transaction when one is set, and
 * otherwise opens and closes its own.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Dorvetec.ServiceProvider;
using Dorvetec.Core;
using System.Linq.Expressions;
using System.Linq;
using System.Reflection;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Klasa wspomagająca wiązanie kontrolek z rekordami.
	/// </summary>
	/// <typeparam name="T">Klasa rekordu</typeparam>
	class BindingHelper<T> : BindingHelper where T : IRecord
	{
		private RecEdit<T> recedit;

		public BindingHelper(RecEdit<T> recedit)
			: base(recedit)
		{
			this.recedit = recedit;
		}


		public override void Dispose()
		{
			base.Dispose();
			// Clearing the reference after base disposal lets a late Validating event see a
			// disposed helper and return early.
			recedit = null;
		}


		protected override void InstallUniqueValidator(Control ctl, Type type)
		{
			if (!typeof(T).IsAssignableFrom(type)) return;
			ctl.Validating += ctl_Validating_Unique;
		}


		void ctl_Validating_Unique(object sender, CancelEventArgs e)
		{
			// A handler that ran earlier has already failed this control, so no query is needed.
			if (e.Cancel)
				return;
			// dostęp do recedit do ew. zwolniony...
			if (recedit == null)
				return;
			if (sender is TextBoxBase)
			{
				string text = (sender as TextBoxBase).Text;
				Binding bind;
				Type bindingMemberType;
				PropertyInfo pi;
				// Controls whose binding cannot be resolved are left unchecked.
				if (!FindBinding(sender as Control, out bind, out bindingMemberType, out pi)) return;
				string prop = bind.BindingMemberInfo.BindingMember;

				Transaction tr = recedit.ParentTransaction;
				if (tr == null) tr = Services.BeginTransaction();
				using (var p = tr.Get<IPersistence>())
				{
					T record = p.GetFirstBy<T>(prop, text);
					// The record being edited is not a conflict. Editing ID 7 and finding ID 7
					// clears the error, while finding ID 12 blocks it.
					if (record == null || record.ID == recedit.Record.ID)
					{
						errorProvider.SetError(sender as Control, "");
					}
					else
					{
						errorProvider.SetIconAlignment(sender as Control, ErrorIconAlignment.MiddleLeft);
						errorProvider.SetError(sender as Control, DorvetecLocale.Current.RecEdit_Unique);
						e.Cancel = true;
						DorvetecTrace.UI.TraceWarning("Binding\tError\t" 
							+ bind.Control.GetType() + " (" + bind.Control.Name + ")\t" 
							+ bind.BindingMemberInfo.BindingMember + "\tUnique\t" + record.ID);
					}
				}
				if (recedit.ParentTransaction == null)
					tr.Dispose();
			}
			// Wyrażenie lambda jest ciut wolniejsze niz linqowe, ale nierozsądne by
			// przebudowywać przez to parę innych klas(zużyłoby się sporo pamięci na cache'ach)
			if (sender is CheckBox)
			{
				// An unchecked box never conflicts, so only a true value must be unique across
				// records.
				if (!(sender as CheckBox).Checked)
					return;
				Binding bind;
				Type bindingMemberType;
				PropertyInfo pi;
				if (!FindBinding(sender as Control, out bind, out bindingMemberType, out pi)) return;
				string prop = bind.BindingMemberInfo.BindingMember;

					Transaction tr = recedit.ParentTransaction;
					if (tr == null) tr = Services.BeginTransaction();
				using (var p = tr.Get<IPersistence>())
				{
					// Every record with the flag set is loaded, then the current record is
					// filtered out in memory.
					Func<T, bool> where = t => t.ID != recedit.Record.ID;
					T record;
					T[] rx = p.GetBy<T>(prop, true);
					record = rx.Where(where).FirstOrDefault();
					
					if (record == null)
					{
						errorProvider.SetError(sender as Control, "");
					}
					else
					{
						errorProvider.SetIconAlignment(sender as Control, ErrorIconAlignment.MiddleLeft);
						errorProvider.SetError(sender as Control, DorvetecLocale.Current.RecEdit_UniqueBool);
						e.Cancel = true;
						DorvetecTrace.UI.TraceWarning("Binding\tError\t" +
							bind.Control.GetType() + " (" + bind.Control.Name + ")\t" +
							bind.BindingMemberInfo.BindingMember + "\tUniqueBool\t" + record.ID);
					}
				}
				if (recedit.ParentTransaction == null)
					tr.Dispose();

			}
		}
	}
}
