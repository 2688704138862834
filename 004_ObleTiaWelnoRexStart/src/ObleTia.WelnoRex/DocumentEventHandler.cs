/*
 * Delegate for events that hand over a DocumentEventArgs with the affected document.
 */
namespace ObleTia.WelnoRex
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
}
