/*
 * Base for a tappable entry in a function menu list: it holds display text (caption, author, date)
 * as change-notifying properties and an owner id fixed at construction. Subclasses supply Tapped,
 * and a page calls CheckIfOwner with the current account id to set IsOwner.
 */
using System;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public abstract class FunctionItemViewModel : BaseViewModel
    {
        private readonly string _ownerId;

        private string _caption;
        private string _author;
        private string _date;
        private bool _isOwner;

        public abstract void Tapped();

        public string Caption
        {
            get => this._caption;
            set => this.SetProperty(ref this._caption, value, nameof(Caption));
        }

        public string Author
        {
            get => this._author;
            set => this.SetProperty(ref this._author, value, nameof(Author));
        }

        public string Date
        {
            get => this._date;
            set => this.SetProperty(ref this._date, value, nameof(Date));
        }

        public bool IsOwner
        {
            get => this._isOwner;
            set => this.SetProperty(ref this._isOwner, value, nameof(IsOwner));
        }

        protected FunctionItemViewModel(string ownerId)
        {
            this._ownerId = ownerId ?? throw new ArgumentNullException(nameof(ownerId));
        }

        public void CheckIfOwner(string accountId)
        {
            // Plain string equality: a null accountId, meaning no signed-in account, gives false
            // because the owner id is never null.
            this.IsOwner = this._ownerId == accountId;
        }
    }
}
