/*
 * Tests the settings page's view model. Any process-wide setting a test changes is restored in a
 * finally block, so later tests in the same process are unaffected. The language test checks a
 * second host process started with a copy of this run's Preferences.json and reads the UI culture
 * that process logs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Application
{
    public class SettingsPageTests
    {
        [Fact]
        public Task ResetPromptsBringsTheKeepValuesQuestionBack() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            // The app is installed before its settings are read and written.
            await ServiceLocatorCore.InstallationService.GetAppInstaller(AppHost.BudgetAppId).InstallAsync();
            var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(AppHost.BudgetAppId);
            // The keep-values prompt is marked as shown, so the reset has something to undo.
            settings.SaveValuesPromptShown = true;
            await ServiceLocatorCore.ResourceSettingsService.SetSettingsAsync(AppHost.BudgetAppId, settings);

            var shownBefore = AppHost.DialogCount;
            // Started unawaited, because the reset waits on a confirmation that is answered
            // positively first.
            var reset = ((IAsyncCommand)new SettingsPageViewModel().ResetPromptsCommand).ExecuteAsync();
            await AppHost.AnswerDialogAsync(shownBefore, DialogButtonType.Positive);
            await reset;

            Assert.False((await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(AppHost.BudgetAppId)).SaveValuesPromptShown);
        });

        [Fact]
        public Task TheDefaultEnvironmentUsesTheProductionAddresses() => AppHost.Current.RunAsync(() =>
        {
            var page = new SettingsPageViewModel();
            try
            {
                page.SelectedEnvironment = page.Environments.First(x => x.DisplayText == "Default");

                Assert.Equal("https://api.service.example/v1/", ServiceLocatorCore.ApiUriFactory.Create().Current.AbsoluteUri);
                Assert.Equal("https://login.service.example/", ServiceLocatorCore.LoginUriFactory.Create().Current.AbsoluteUri);
            }
            finally
            {
                // Choosing Default changed the shared API and login addresses, so both are put
                // back to the test server.
                ServiceLocatorCore.SettingsService.ApiUrl = ServiceLocatorCore.SettingsService.LoginUrl = AppHost.Current.ServerUrl;
            }

            // The body is synchronous, so it hands RunAsync a finished task.
            return Task.CompletedTask;
        });

        [Fact]
        public Task AChosenLanguageAppliesAfterARestart() => AppHost.Current.RunAsync(async () =>
        {
            var page = new SettingsPageViewModel();
            var shownBefore = AppHost.DialogCount;
            // Choosing German shows a dialog, and the test expects the language to apply only on
            // the next start.
            page.SelectedLanguage = page.Languages.First(x => x.Culture?.Name == "de");
            await AppHost.AnswerDialogAsync(shownBefore, null);
            try
            {
                // The phone starts the app again from the host example, with the settings it keeps.
                var phone = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "nornedex-tests-" + Guid.NewGuid().ToString("N"))).FullName;
                // A fresh temp folder becomes the second process's data folder, and only
                // Preferences.json is copied into it.
                File.Copy(Path.Combine(Environment.GetEnvironmentVariable("NORNEDEX_DATA_DIR"), "Preferences.json"), Path.Combine(phone, "Preferences.json"));
                var host = Path.Combine(AppContext.BaseDirectory, "NorneDex.Host.dll");
                using var restarted = Process.Start(new ProcessStartInfo("dotnet") { ArgumentList = { host, AppHost.Current.ServerUrl }, Environment = { ["NORNEDEX_DATA_DIR"] = phone }, RedirectStandardInput = true, RedirectStandardOutput = true });
                restarted.OutputDataReceived += (s, e) => { };
                // The empty handler and BeginOutputReadLine keep draining the redirected stdout,
                // so the child does not stall on a full pipe.
                restarted.BeginOutputReadLine();
                try
                {
                    Match logged = Match.Empty;
                    // Polls until MetroLogs exists and the log files, read together, contain
                    // CurrentUICulture followed by a name, which logged captures.
                    await AppHost.WaitUntilAsync(() => Directory.Exists(Path.Combine(phone, "MetroLogs")) && (logged = Regex.Match(string.Concat(Directory.GetFiles(Path.Combine(phone, "MetroLogs")).Select(ReadShared)), @"CurrentUICulture:\s+(\S+)")).Success);
                    Assert.Equal("de", logged.Groups[1].Value);
                }
                finally
                {
                    // Kill(true) ends the whole process tree and runs in a finally block, so the
                    // host never outlives the test even when the assertion fails.
                    restarted.Kill(true);
                }
            }
            finally
            {
                // The language goes back to null, so later tests in this process do not run in
                // German.
                ServiceLocatorCore.SettingsService.AppLanguage = null;
            }
        });

        /// <summary>
        /// Opens with ReadWrite and Delete sharing, so a log can be read while the running host
        /// still has it open.
        /// </summary>
        private static string ReadShared(string file)
        {
            using var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete));
            return reader.ReadToEnd();
        }
    }
}
