// Namespaces that S.cs, Tx.cs and RE.cs name in using directives; no type of theirs is used.
namespace Website_Ripper_Copier
{
}

namespace RuntimeRSAExample
{
}

namespace Velrinia.WebSpider.urlexception
{
}
