/*
 * Values for the RMode argument of PutFile and PutObject, which default to rmFail and
 * rmGenerateUnique respectively.
 */
namespace WSClientLib
{
   public enum ReplaceMode
   {
      rmFail, rmReplace, rmGenerateUnique
   }
}
