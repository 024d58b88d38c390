/*
 * A GenericPrincipal created with null roles that carries two token strings, which
 * CookieManagerMessageInspector reads from the current thread.
 */
using System.Security.Principal;

namespace Lorbenia.Iam.Authorization
{
    public class PrincipalWithTokenId : GenericPrincipal
    {
        public PrincipalWithTokenId(IIdentity identity, string tokenId, string tokenCheck) :
            base(identity, null)
        {
            TokenId = tokenId;
            TokenCheck = tokenCheck;
        }

        public string TokenId { get; private set; }

        public string TokenCheck { get; private set; }
    }
}
