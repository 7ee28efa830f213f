/*
 * Carries the input for creating a menu item. The data annotations limit Name to 120 characters
 * and GroupAlias to 25 and make both required.
 */
using System.ComponentModel.DataAnnotations;

namespace EvteDex.Application.Menus.Dtos
{
    public class CreateMenuRequest
    {
        /// <summary>
        /// Gets a fresh Guid for every new instance unless the caller sets it; MenuService.Create
        /// stores it unchanged.
        /// </summary>
        public Guid IdUser { get; set; } = Guid.NewGuid();
        /// <summary>
        /// MenuService.Create does not copy this Id into the new menu.
        /// </summary>
        public int? Id { get; set; }
        [StringLength(250)]
        public string? Image { get; set; }
        [Required]
        [StringLength(120)]
        public string Name { get; set; }
        public int? ParentId { get; set; }
        public int? SortOrder { get; set; }
        public bool Status { get; set; }
        [StringLength(250)]
        public string? Url { get; set; }
        [StringLength(250)]
        public string? IconCss { get; set; }
        [Required]
        [StringLength(25)]
        public string GroupAlias { get; set; }
        public int? Level { get; set; }
    }
}
