namespace cyrolin.Core.Views
{
    public partial class MainMenu
    {
        // The loaders of the menu list's three row templates: each row is built from the template that
        // MainMenu.3 and MainMenu.4 create.
        private sealed class MenuItemTemplateLoader
        {
            internal MainMenu root;
            internal object[] parentValues;

            internal object LoadDataTemplate() => root.CreateMenuItemTemplate().CreateContent();
        }

        private sealed class MenuHeaderTemplateLoader
        {
            internal MainMenu root;
            internal object[] parentValues;

            internal object LoadDataTemplate() => root.CreateMenuHeaderTemplate().CreateContent();
        }

        private sealed class SeparatorTemplateLoader
        {
            internal MainMenu root;
            internal object[] parentValues;

            internal object LoadDataTemplate() => root.CreateSeparatorTemplate().CreateContent();
        }
    }
}
