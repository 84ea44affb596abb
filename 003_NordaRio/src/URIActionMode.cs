/*
 * Link warning policies numbered 0 to 2; ShowWarning is 0 and so the default value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace NordaRio
{
	public enum URIActionMode
	{
		ShowWarning,
		ObeyEnableTrustSite,
		NotShowWarning
	}
}
