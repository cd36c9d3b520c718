/*
 * Shows a modal message window on the UI thread and turns its nullable result into a
 * MessageBoxResult that depends on the buttons chosen.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;

internal static partial class SharedHelpers {
    internal static async Task<MessageBoxResult> ShowMessageAsync(string message, string caption, MessageBoxButton buttons = MessageBoxButton.OK) {
        MessageBoxContext context = new MessageBoxContext();
        context.Message = message;
        context.Caption = caption;
        context.Buttons = buttons;
        context.DialogResult = null;

        // With no Application or Dispatcher, the dialog never runs, DialogResult stays null, and
        // the method returns None.
        await RunOnDispatcherAsync(context.ShowDialogAsync);

        bool? dialogResult = context.DialogResult;
        if (!dialogResult.HasValue) {
            return MessageBoxResult.None;
        }

        // true maps to OK or Yes and false maps to No, the latter only for YesNo; every other
        // combination gives None.
        if (dialogResult == true) {
            if (context.Buttons == MessageBoxButton.OK) {
                return MessageBoxResult.OK;
            }

            if (context.Buttons == MessageBoxButton.YesNo) {
                return MessageBoxResult.Yes;
            }

            return MessageBoxResult.None;
        }

        if (context.Buttons == MessageBoxButton.YesNo) {
            return MessageBoxResult.No;
        }

        return MessageBoxResult.None;
    }
}
