namespace Departamentos
{
    /// <summary>
    /// The owner of the client/supplier lookup, which hands back the chosen RUT, digit and name.
    /// </summary>
    public interface IProveedores
    {
        void RecuperaRut(string Rut);
        void RecuperaDig(string Dig);
        void RecuperaNombre(string Nombre);
    }

    /// <summary>
    /// The owner of the date picker, which hands back the picked date.
    /// </summary>
    public interface IFecha
    {
        void RecuperaFecha(string Fecha);
    }

    /// <summary>
    /// The owner of a lookup such as the unit lookup, which hands back a code and a name.
    /// </summary>
    public interface IAyudasVarias
    {
        void RecuperaCodigoV(string Codigo);
        void RecuperaNombreV(string Nombre);
    }
}
