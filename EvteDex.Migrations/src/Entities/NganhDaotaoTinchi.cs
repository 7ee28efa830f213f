/*
 * Maps one NganhDaotao_Tinchi row with a code, display fields, a sort position and three flags; no
 * relationships to other entities are declared.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

[Table("NganhDaotao_Tinchi")]
public class NganhDaotaoTinchi
{
    [Key]
    public int Id { get; set; }

    [StringLength(50)]
    public string? Manganh { get; set; }

    [StringLength(250)]
    public string? TenNganh { get; set; }

    [StringLength(50)]
    public string? GroupAlias { get; set; }

    [StringLength(500)]
    public string? Description { get; set; }

    [StringLength(250)]
    public string? Image { get; set; }

    [StringLength(250)]
    public string? Url { get; set; }

    public int SortOrder { get; set; }

    /// <summary>
    /// Required makes the column NOT NULL even though the property is bool?, so saving a null here
    /// fails; the same holds for Nguyenvong1.
    /// </summary>
    [Required]
    public bool? Status { get; set; }

    [Required]
    public bool? Nguyenvong1 { get; set; }

    public bool Nguyenvong2 { get; set; }
}
