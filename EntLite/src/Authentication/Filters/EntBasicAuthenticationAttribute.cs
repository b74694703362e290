/*
 * Authenticates Basic credentials against the EntModel database. AuthenticateAsync looks up the
 * user by name and reads the stored password string with a raw query. IsValidPassword then
 * compares that string with a Base64 SHA-1 hash of the supplied password. On success it returns a
 * ClaimsPrincipal with a "Basic" GenericIdentity; on any failure it returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EntLite.Models;

namespace EntLite.Authentication.Filters
{
  public class EntBasicAuthenticationAttribute : BasicAuthenticationAttribute
  {
    /// <summary>
    /// Hashes the UTF-16 bytes of salt followed by input and returns the Base64 text, which is the
    /// form the stored value has after its two-character prefix.
    /// </summary>
    static string EntHash(string input, string salt = "")
    {
      return Convert.ToBase64String(
          new SHA1Managed().ComputeHash(Encoding.Unicode.GetBytes(salt + input)));
    }

    bool IsValidPassword(int userID, string passHashInDb, string password)
    {
      if (passHashInDb == null || passHashInDb.Length == 0)
        return false;
      // The salt is the decimal text of the user ID times 223, e.g. ID 5 gives "1115", so the
      // hashed text is "1115" followed by the password.
      string salt = (userID * 223).ToString();
      // The prefix picks the scheme: "P=" hashes with the ID salt, "P-" hashes with no salt, and
      // every other value returns false.
      if (passHashInDb.StartsWith("P="))
        return EntHash(password, salt) == passHashInDb.Remove(0, 2);
      else if (passHashInDb.StartsWith("P-"))
        return EntHash(password, "") == passHashInDb.Remove(0, 2);
      else if (passHashInDb.StartsWith("S-"))
      {
        return false;
      }
      return false;
    }

    protected override async Task<IPrincipal> AuthenticateAsync(string userName, string password,
      CancellationToken cancellationToken)
    {
      if (userName == null || userName.Length == 0)
        return null;
      using (var context = new EntModel()) 
      {
        // Both sides are lowered and the stored name is also trimmed, so "Bob " matches "bob";
        // SingleOrDefault throws if more than one user matches.
        User user = context.Users.Where(u => u.Name.Trim().ToLower() == userName.ToLower()).
          SingleOrDefault();
        if (user == null)
          return null;
        // The password comes from a separate SQL query on CSUSER by user ID; Single throws unless
        // exactly one row comes back.
        string passwordHash = context.Database.SqlQuery<string>("SELECT PASSWORD FROM CSUSER WHERE USERID = {0}", user.ID).Single();
        if (!IsValidPassword(user.ID, passwordHash, password))
          return null;
        cancellationToken.ThrowIfCancellationRequested();
        var identity = new GenericIdentity(user.Name.Trim(), "Basic");
        return new ClaimsPrincipal(identity);
      }
    }
  }
}
