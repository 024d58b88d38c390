/*
 * Attaches two token values from the current thread principal to outgoing calls as cookies, either
 * through a SOAP client's cookie container or written directly into an HTTP Cookie header. Both
 * cookie names are read from appSettings on every access. The token values are non-null only when
 * Thread.CurrentPrincipal is a PrincipalWithTokenId.
 */
using System;
using System.Configuration;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;

namespace Lorbenia.Iam.Authorization.CookieManager
{
    public class CookieManagerMessageInspector
    {
        public static string TokenIdCookieName
        {
            // The name is read from configuration on every access and throws when the setting is
            // missing or empty.
            get {
                string tokenIdCookieName = ConfigurationManager.AppSettings["TokenIdCookieName"];
                if (string.IsNullOrEmpty(tokenIdCookieName))
                {
                    throw new Exception("'TokenIdCookieName' attribute is missing in configuration file");
                }
                return tokenIdCookieName;
            }
        }

        public static string TokenCheckCookieName
        {
            get
            {
                string tokenCheckCookieName = ConfigurationManager.AppSettings["TokenCheckCookieName"];
                if (string.IsNullOrEmpty(tokenCheckCookieName))
                {
                    throw new Exception("'TokenCheckCookieName' attribute is missing in configuration file");
                }
                return tokenCheckCookieName;
            }
        }

        private static string TokenId
        {
            get
            {
                // Returns null when no principal is set or when the principal has a different
                // type.
                if (Thread.CurrentPrincipal == null)
                    return null;

                if (Thread.CurrentPrincipal as PrincipalWithTokenId != null)
                {
                    return (Thread.CurrentPrincipal as PrincipalWithTokenId).TokenId;
                }

                return null;
            }
        }

        private static string TokenCheck
        {
            get
            {
                if (Thread.CurrentPrincipal == null)
                    return null;

                if (Thread.CurrentPrincipal as PrincipalWithTokenId != null)
                {
                    return (Thread.CurrentPrincipal as PrincipalWithTokenId).TokenCheck;
                }

                return null;
            }
        }


        public static void SetContextWithTokenIdCookieSOAPHeader(SoapHttpClientProtocol client)
        {
            // Uses the token values of the calling thread's principal.
            SetContextWithTokenIdCookieSOAPHeader(client, TokenId, TokenCheck);
        }

        public static void SetContextWithTokenIdCookieSOAPHeader(SoapHttpClientProtocol client, string tokenId, string tokenCheck)
        {
            // Creates a container only when none exists, so cookies already in it are kept.
            if (client.CookieContainer == null)
            {
                client.CookieContainer = new CookieContainer();
            }
            // Both cookies are scoped to the client's Url, which must parse as an absolute URI.
            client.CookieContainer.Add(new Uri(client.Url), new Cookie(TokenIdCookieName, tokenId));
            client.CookieContainer.Add(new Uri(client.Url), new Cookie(TokenCheckCookieName, tokenCheck));
        }

        public static void AddTokenIdCookieHeader(WebHeaderCollection httpHeaders)
        {
            // Prepends both pairs to any existing Cookie header. For example, with names tid and
            // tchk, values a and b, and an existing "x=1", the header becomes "tchk=b;tid=a;x=1".
            // A null token concatenates as an empty value.
            httpHeaders.Set("Cookie", TokenCheckCookieName + "=" + TokenCheck + ";" + TokenIdCookieName + "=" + TokenId + ";" + httpHeaders["Cookie"]);
        }
    }
}
