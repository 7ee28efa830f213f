/*
 * Maps the MonLoai table: a named entry with image, a ChisoDdc code, sort order, SEO text, status
 * and three display flags, and the Sach rows that point to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace EvteDex.Migrations.Entities;

[Table("MonLoai")]
public partial class MonLoai
{
    [Key]
    public int Id { get; set; }

    [StringLength(250)]
    public string? Name { get; set; }

    [StringLength(250)]
    public string? Image { get; set; }

    [Column("ChisoDDC")]
    [StringLength(100)]
    public string? ChisoDdc { get; set; }

    public int SortOrder { get; set; }

    public DateTime DateCreated { get; set; }

    [StringLength(250)]
    public string? SeoPageTitle { get; set; }

    [StringLength(250)]
    public string? SeoAlias { get; set; }

    [StringLength(250)]
    public string? SeoKeywords { get; set; }

    /// <summary>
    /// SeoDescription allows 500 characters, twice the other SEO fields.
    /// </summary>
    [StringLength(500)]
    public string? SeoDescription { get; set; }

    public int Status { get; set; }

    public bool HomeFlag { get; set; }

    public bool HotFlag { get; set; }

    public bool StickFlag { get; set; }

    /// <summary>
    /// Sach rows link back through their IdMonloaiNavigation property.
    /// </summary>
    [InverseProperty("IdMonloaiNavigation")]
    public virtual ICollection<Sach> Saches { get; set; } = new List<Sach>();
}
