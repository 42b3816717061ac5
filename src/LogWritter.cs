namespace MouseEventSample
{
    using System.Windows.Forms;

    public static class LogWritter
    {
        /* A shared resource for the MainForm and the 
         * MouseEventControl in logging events to the UI.
         */
        public static void Write
            ( 
                TextBox eventTextBox, 
                Control sourceControl, 
                string message
            )
        {
            // Write to the TextBox - add a carriage return and move the caret to the end
            eventTextBox.Text += string.Format("{1}: {0}\r\n", 
                message, sourceControl.Name);
            // Moving the caret to the end before ScrollToCaret keeps the newest line in view. Each
            // call rewrites the whole Text, so the cost grows with the log length.
            eventTextBox.SelectionStart = eventTextBox.Text.Length;
            eventTextBox.SelectionLength = 0;
            eventTextBox.ScrollToCaret();
        }
    }
}
