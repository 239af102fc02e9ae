namespace cyrolin.Core.Views
{
    public partial class MainMenu
    {
        // The loaders of the menu list's three row templates: each row is built from the template that
        // MainMenu.ItemTemplates.cs and MainMenu.SeparatorTemplate.cs create.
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
