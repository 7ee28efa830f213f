/*
 * Tag entity with a non-Unicode string key and required Name and Type; its four collections are
 * the inverse ends of the Tag navigations on BlogTag, DocumentTag, NewsTag and ProductTag.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using EvteDex.Migrations.Entities;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteDex.Migrations.Entities;

public class Tag
{
    [Key]
    [Unicode(false)]
    [StringLength(50)]
    public string Id { get; set; } = null!;

    [Required]
    [StringLength(50)]
    public string Name { get; set; } = null!;

    [Required]
    [StringLength(50)]
    public string Type { get; set; } = null!;

    /// <summary>
    /// InverseProperty names the Tag property on the linked entity so EF pairs both ends as one
    /// relationship; each list starts empty so items can be added without a null check.
    /// </summary>
    [InverseProperty("Tag")]
    public virtual ICollection<BlogTag>? BlogTags { get; set; } = new List<BlogTag>();

    [InverseProperty("Tag")]
    public virtual ICollection<DocumentTag>? DocumentTags { get; set; } = new List<DocumentTag>();

    [InverseProperty("Tag")]
    public virtual ICollection<NewsTag>? NewsTags { get; set; } = new List<NewsTag>();

    [InverseProperty("Tag")]
    public virtual ICollection<ProductTag>? ProductTags { get; set; } = new List<ProductTag>();
}
