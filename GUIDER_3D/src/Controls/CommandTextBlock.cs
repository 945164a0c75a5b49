/*
 * Turns a text block into a clickable control: a left mouse button press runs the bound command
 * with the bound parameter. Both values are dependency properties, so they can be set through data
 * binding.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace ProjectSally.Controls
{
    public class CommandTextBlock : TextBlock
    {
        /// <summary>
        /// Registered without default metadata, so the value starts as null and clicks do nothing
        /// until a command is assigned.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
        DependencyProperty.Register("Command", typeof(ICommand), typeof(CommandTextBlock));
        public static readonly DependencyProperty CommandParameterProperty =
        DependencyProperty.Register("CommandParameter", typeof(Object), typeof(CommandTextBlock));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
        public Object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public CommandTextBlock()
        {
            // Subscribing in the constructor makes every instance respond to clicks.
            this.MouseLeftButtonDown += new MouseButtonEventHandler(CommandTextBlock_MouseLeftButtonDown);
        }

        private void CommandTextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The command is asked at click time with the current parameter, and a false answer
            // silently ignores the click. The event is not marked handled, so it keeps routing to
            // parent elements.
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
        }
    }
}
