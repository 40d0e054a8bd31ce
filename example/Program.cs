// Does the part of the desktop client that creates KGnTerceBD.KGnTerce through COM and calls it.
// Usage: Example.exe HOST:PORT SERVICE USER [SQL...]
using System;
using System.Linq;
using System.Runtime.InteropServices;
using KGnTerceBD;

/// <summary>
/// Only a result of 1 stops here; the tests expect a failed connection to give 0 with its text in
/// error, so the program goes on.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        KGnTerce kg = new KGnTerce();
        try
        {
            kg.Set_Appserver(args[0], args[1]);
            object salida;
            string error;
            int resp = kg.ProgramLogin(new object[] { args[2] }, out salida, out error);
            Console.WriteLine("ProgramLogin: " + resp + " [" + Mostrar(salida) + "] " + error);
            if (resp == 1) return 1;
            // The remaining arguments go as an object[], since KGnTerce needs an array here and a
            // plain string ends in an InvalidCastException.
            resp = kg.EjecutarSQL(args.Skip(3).ToArray<object>(), out salida, out error);
            Console.WriteLine("EjecutarSQL: " + resp + " [" + Mostrar(salida) + "] " + error);
            Console.WriteLine("BuscarFechaServidor: " + kg.BuscarFechaServidor());
            return 0;
        }
        catch (COMException ex)
        {
            Console.WriteLine(ex.Message);
            return 1;
        }
        finally
        {
            kg.Dispose();
        }
    }

    static string Mostrar(object valor)
    {
        // For example {"a", 2} prints as "a, 2"; any other value goes through Convert.ToString.
        return valor is object[] ? string.Join(", ", (object[])valor) : Convert.ToString(valor);
    }
}
