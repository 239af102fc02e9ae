/*
 * Models the rows of the share list. ShareItem subclasses wrap either an existing member or an
 * address to invite, and ShareItemComparer treats two items as equal when their emails match
 * ignoring case; the share page relies on this to merge sources and track selection. The row view
 * models map a name and an email onto Title and Info and pick icon strings, and suggestion rows
 * read a selection set owned by ShareFunctionPageViewModel.
 */
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    using dtoM = NorneDex.Shared.DTO.AppSharingMember;

    public abstract class ShareItem
    {
        public abstract string GetEmail();
    }

    /// <summary>
    /// Compares by email alone using ordinal ignore-case rules, so items of different subclasses
    /// with the same address are equal; Equals also treats two null emails as equal.
    /// </summary>
    internal class ShareItemComparer : IEqualityComparer<ShareItem>
    {
        public static IEqualityComparer<ShareItem> Default { get; } = new ShareItemComparer();

        public bool Equals(ShareItem x, ShareItem y)
        {
            return StringComparer.OrdinalIgnoreCase.Equals(x?.GetEmail(), y?.GetEmail());
        }

        public int GetHashCode(ShareItem obj)
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj?.GetEmail());
        }
    }

    public class ShareItemViewModel : BaseViewModel
    {
        private string _title;

        public string Title
        {
            get { return _title; }
            set
            {
                SetProperty(ref _title, value);
            }
        }

        private string _info;

        public string Info
        {
            get { return _info; }
            set
            {
                SetProperty(ref _info, value);
            }
        }

        private string _iconLeft;

        public string IconLeft
        {
            get { return _iconLeft; }
            set
            {
                SetProperty(ref _iconLeft, value);
            }
        }

        private string _iconRight;

        public string IconRight
        {
            get { return _iconRight; }
            set
            {
                SetProperty(ref _iconRight, value);
            }
        }
    }

    /// <summary>
    /// Fixed first row of the share list; ShareFunctionPageViewModel shares a link to the resource
    /// when it is tapped.
    /// </summary>
    public class ShareLinkItemViewModel : ShareItemViewModel
    {
        public ShareLinkItemViewModel()
        {
            Title = Domain.Resources.Strings.ShareLink;
            Info = Domain.Resources.Strings.ShareLinkInfo;
            IconLeft = "\xE74B";
            IconRight = "\xE913";
        }
    }

    public class ShareMemberItem : ShareItem
    {
        public dtoM Member { get; }

        public ShareMemberItem(dtoM member)
        {
            Member = member ?? throw new ArgumentNullException(nameof(member));
        }

        public override string GetEmail()
        {
            return Member.Email;
        }
    }

    public class ShareMemberItemViewModel : ShareItemViewModel
    {
        public ShareMemberItem Item { get; }

        public ShareMemberItemViewModel(ShareMemberItem item)
        {
            Item = item ?? throw new ArgumentNullException(nameof(item));

            // With a name, the name is the title and the email is the info line; otherwise the
            // email is the title and Info is null.
            if (item.Member.Name != null)
            {
                Title = item.Member.Name;
                Info = item.Member.Email;
            }
            else
            {
                Title = item.Member.Email;
                Info = null;
            }

            // Pending members get a different left icon from other members.
            IconLeft = item.Member.IsPending ? "\xE641" : "\xE770";
            IconRight = "\xE913";
        }
    }

    public class ShareSuggestionItem : ShareItem
    {
        public string Name { get; }

        public string Email { get; }

        public ShareSuggestionItem(string name, string email)
        {
            Name = name;
            // Name may be null, as it is for app contacts and typed addresses, but the email is
            // required because equality rests on it.
            Email = email ?? throw new ArgumentNullException(nameof(email));
        }

        public override string GetEmail()
        {
            return Email;
        }
    }

    public class ShareSuggestionItemViewModel : ShareItemViewModel
    {
        public ShareSuggestionItem Item { get; }

        /// <summary>
        /// The caller's selection set itself, not a copy; this class only reads it.
        /// </summary>
        private readonly IEnumerable<ShareSuggestionItem> selectedItems;

        public ShareSuggestionItemViewModel(ShareSuggestionItem item, IEnumerable<ShareSuggestionItem> selectedItems)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            if (selectedItems == null)
            {
                throw new ArgumentNullException(nameof(selectedItems));
            }

            Item = item;
            this.selectedItems = selectedItems;

            if (item.Name != null)
            {
                Title = item.Name;
                Info = item.Email;
            }
            else
            {
                Title = item.Email;
                Info = null;
            }

            // The share page broadcasts each selection change, and every suggestion row re-reads
            // the set to update its icon.
            ServiceLocatorCore.MessagingManager.Subscribe<ShareSelectionChangedMessage>(this, m =>
            {
                UpdateIsSelected();
            });

            UpdateIsSelected();
        }

        private void UpdateIsSelected()
        {
            // Enumerable.Contains defers to the set's own Contains, so matching follows
            // ShareItemComparer and a row shows as selected even when the selection was made on an
            // earlier row object with the same email.
            IconLeft = selectedItems.Contains(Item) ? ShareItemIconLeftSelected : ShareItemIconLeft;
        }

        private const string ShareItemIconLeft = "\xE61A";
        private const string ShareItemIconLeftSelected = "\xE619";
    }
}
