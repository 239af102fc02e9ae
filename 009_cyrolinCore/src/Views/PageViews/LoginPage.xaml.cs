/*
 * A sign-in view that holds a carousel of three forms: login, create account and reset password.
 * The buttons switch forms by moving the carousel to the form's index in _viewTypes. Completed
 * handlers move keyboard focus to the next named field. A size handler turns on LogoVisibility
 * only when the view is taller than 600 units.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using NorneDex.Native.Application.Model;
using cyrolin.Core.Controls;
using Device = Xamarin.Forms.Device;

namespace cyrolin.Core.Views.PageViews
{
    [XamlFilePath("Views\\PageViews\\LoginPage.xaml")]
    public partial class LoginPage : ContentView
    {
        public LoginPage()
        {
            InitializeComponent();
            // The carousel exists only after InitializeComponent, so its items must be assigned
            // here and not before.
            carouselView.ItemsSource = _viewTypes;
            
            SizeChanged += (s, e) => {
                // This is re-evaluated on every resize. For example, a height of 600 gives false
                // and 601 gives true.
                LogoVisibility = Height > 600;
            };
        }

        public bool LogoVisibility
        {
            get => (bool)GetValue(LogoVisibilityProperty);
            private set => SetValue(LogoVisibilityProperty, value);
        }
        
        /// <summary>
        /// The list order sets the carousel index of each form: Login 0, CreateAccount 1,
        /// ResetPassword 2.
        /// </summary>
        readonly List<LoginPageViewType> _viewTypes = new List<LoginPageViewType>()
        {
            LoginPageViewType.Login, LoginPageViewType.CreateAccount, LoginPageViewType.ResetPassword
        };
        

        /// <summary>
        /// Does nothing if the sender is not a View or no View with that name is found.
        /// </summary>
        private void FocusNextField(object sender, string name)
        {
            if (!(sender is View senderView))
            {
                return;
            }

            // The name is looked up through the sender's name scope, not the page's.
            if (!(senderView.FindByName<View>(name) is View field))
            {
                return;
            }
            
            field.Focus();
        }
        
        //---- Create Account form ----//
        private void CreateAccount_FirstNameField_Completed(object sender, EventArgs e)
        {
            FocusNextField(sender, "LastNameField");
        }
        
        private void CreateAccount_LastNameField_Completed(object sender, EventArgs e)
        {
            FocusNextField(sender, "CompanyNameField");
        }

        private void CreateAccount_CompanyNameField_Completed(object sender, EventArgs e)
        {
            FocusNextField(sender, "EmailField");
        }
        
        //---- Login form ----//
        private void Login_EmailField_Completed(object sender, EventArgs e)
        {
            FocusNextField(sender, "PasswordField");
        }
        
        //---- Create Account form ----//
        private void CreateAccount_EmailField_Completed(object sender, EventArgs e)
        {
            FocusNextField(sender, "PasswordField");
        }
        
        private void CreateAccount_Clicked(object sender, EventArgs e)
        {
            // IndexOf gives 1 here, because CreateAccount is second in _viewTypes.
            carouselView.Position = _viewTypes.IndexOf(LoginPageViewType.CreateAccount);
        }
        
        private void ResetPassword_Clicked(object sender, EventArgs e)
        {
            carouselView.Position = _viewTypes.IndexOf(LoginPageViewType.ResetPassword);
        }
        
        private void Back_Clicked(object sender, EventArgs e)
        {
            carouselView.Position = _viewTypes.IndexOf(LoginPageViewType.Login);
        }
    }
}
