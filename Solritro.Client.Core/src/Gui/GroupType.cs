/*
 * Two group kinds; Database aliases Public (0) and Form aliases Edit (1).
 */
namespace Solritro.Client.Core.Gui
{
    public enum GroupType
    { 
        Public = 0,
        Edit = 1,
        Database = Public,
        Form = Edit
    }
}
