/*
 * Handler type of Command.Draw, given the command and its view.
 */
namespace ObleTia.WelnoRex.Command
{
    public delegate void CommandDrawEventHandler(object sender, CommandDrawEventArgs e);
}
