// Stand-in for the Guna.UI2.WinForms control library, which no registry here serves; the protector uses nothing in it.
namespace Guna.UI2.WinForms
{
}
