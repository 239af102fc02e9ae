using NorneDex.Native.Application.Helpers;
using NorneDex.Shared.DTO;
using System;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class CommentFunctionItemViewModel : FunctionItemViewModel
    {
        /// <summary>
        /// comment.CreatorId is read in the base call before the null check runs.
        /// </summary>
        public CommentFunctionItemViewModel(CommentPublic comment) : base(comment.CreatorId)
        {
            if (comment == null)
            {
                throw new ArgumentNullException(nameof(CommentPublic));
            }

            Author = comment.CreatorName;
            Caption = comment.Text;
            // CreatedAt must have a value, or reading Value throws.
            Date = FormatHelper.FormatDateShort(comment.CreatedAt.Value.LocalDateTime);
        }

        public override void Tapped()
        {
        }
    }
}
