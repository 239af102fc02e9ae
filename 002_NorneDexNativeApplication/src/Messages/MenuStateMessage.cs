/*
 * Menu messages carry which side menu changed and its new state. An abstract base holds the pair
 * as read-only values, and four subclasses each fix one combination, so a receiver can tell them
 * apart by type alone or read Type and State from the base.
 */
namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Sent when a side menu has opened or closed.
    /// </summary>
    public abstract class MenuStateMessage
    {
        public MenuType Type { get; }

        public MenuState State { get; }

        /// <summary>
        /// Protected, so a message is always built through a subclass; Type and State are set only
        /// here and never change afterwards.
        /// </summary>
        protected MenuStateMessage(MenuType type, MenuState state)
        {
            Type = type;
            State = state;
        }
    }

    public class LeftMenuOpenedMessage : MenuStateMessage
    {
        public LeftMenuOpenedMessage() : base(MenuType.Left, MenuState.Opened)
        {
        }
    }

    public class LeftMenuClosedMessage : MenuStateMessage
    {
        public LeftMenuClosedMessage() : base(MenuType.Left, MenuState.Closed)
        {
        }
    }

    public class RightMenuOpenedMessage : MenuStateMessage
    {
        public RightMenuOpenedMessage() : base(MenuType.Right, MenuState.Opened)
        {
        }
    }

    public class RightMenuClosedMessage : MenuStateMessage
    {
        public RightMenuClosedMessage() : base(MenuType.Right, MenuState.Closed)
        {
        }
    }
}
