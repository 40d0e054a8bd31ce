using System.Runtime.InteropServices;
using KGnTerceBD;
using Xunit;

public class KGnTerceTests
{
    [Fact]
    public void UnaLlamadaAntesDeSetAppserverEsUnaCOMException()
    {
        object salida;
        string error;
        var ex = Assert.Throws<COMException>(() => new KGnTerce().EjecutarSQL(new object[] { "select 1" }, out salida, out error));
        Assert.Contains("System.NullReferenceException", ex.Message);
    }
}
