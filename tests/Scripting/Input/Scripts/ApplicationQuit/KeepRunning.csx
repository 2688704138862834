// Runs when the application quits, and cancels it.
((System.ComponentModel.CancelEventArgs)EventArgs).Cancel = true;
