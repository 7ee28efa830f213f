/*
 * Contract for four non-nullable SEO text properties, each capped at 250 characters except
 * SeoDescription at 300.
 */
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Migrations;

public interface ISeoEntity
{
    [StringLength(250)]
    string SeoAlias { get; set; }
    [StringLength(300)]
    string SeoDescription { get; set; }
    [StringLength(250)]
    string SeoKeywords { get; set; }
    [StringLength(250)]
    string SeoPageTitle { get; set; }

}
