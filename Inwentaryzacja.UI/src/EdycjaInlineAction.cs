/*
 * Flips the attached browser's Editable flag each time it runs, so one action both turns direct
 * in-table editing on and turns it off again. It is offered globally, for one record at a time,
 * and is not read-only.
 */
using System.Drawing;
using System.Security.Principal;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI
{
    /// <summary>
    /// Włącza/wyłącza tryb bezpośredniej edycji danych w tabeli.
    /// </summary>
    internal class EdycjaInlineAction<T> : BrowserAction<T> where T : IRecord
    {
        public override string Description
        {
            get { return "Włącza/wyłącza tryb bezpośredniej edycji danych."; }
        }

        public override bool Global
        {
            get { return true; }
        }

        public override Image Icon
        {
            get { return null; }
        }

        public override bool Multi
        {
            get { return false; }
        }

        public override string Name
        {
            get { return "Bezpośrednia edycja"; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// The role is demanded through RequiredRoleAttribute before the toggle; RunImpl itself
        /// reports success every time, so two runs return the table to its starting mode.
        /// </summary>
        [RequiredRoleAttribute(System.Security.Permissions.SecurityAction.Demand, Role = "Bezpośrednia edycja kartoteki środków")]
        protected override bool RunImpl()
        {
            Browser.Editable = !Browser.Editable;
            return true;
        }
    }
}
