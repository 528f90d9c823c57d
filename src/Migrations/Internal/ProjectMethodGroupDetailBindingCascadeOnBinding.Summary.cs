using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <summary>
    /// Cambia <c>ProjectMethodGroupDetailBinding.Detail</c> a <c>OnDelete(Cascade)</c>: borrar
    /// un vínculo de método debe limpiar también parámetros/campos/host-brands guardados.
    /// Sólo afecta al FK de restrict.
    /// </summary>
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260608201958_ProjectMethodGroupDetailBindingCascadeOnBinding")]
    public partial class ProjectMethodGroupDetailBindingCascadeOnBinding : Migration
    {
    }
}
