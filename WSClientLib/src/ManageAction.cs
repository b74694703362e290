/*
 * Actions for Manage; numbering starts at one, so no member has value zero.
 */
namespace WSClientLib
{
   public enum ManageAction
   {
      actionCreate = 1, actionDelete = 2, actionRename = 3
   }
}
