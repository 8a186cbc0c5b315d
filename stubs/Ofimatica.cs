// Stand-in for the Ofimatica library: FormConfiguracion names its namespace and uses nothing from it.
namespace Ofimatica
{
}
