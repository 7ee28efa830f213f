/*
 * Holds one menu item and its validation limits: Name and GroupAlias are required and every string
 * is capped by StringLength. ParentId, SortOrder and Level are nullable, so an item may have no
 * parent, position or depth. Status is a bool, unlike the int Status in the other view models.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvteDex.ViewModels.Menu
{
    public class MenuViewModel
    {
        public int Id { set; get; }

        [StringLength(250)]
        public string Image { set; get; }

        [Required, StringLength(120)]
        public string Name { set; get; }

        public int? ParentId { set; get; }

        public int? SortOrder { set; get; }

        public bool Status { set; get; }

        [StringLength(250)]
        public string Url { set; get; }

        [StringLength(250)]
        public string IconCss { set; get; }

        [Required, StringLength(25)]
        public string GroupAlias { set; get; }

        public int? Level { get; set; }

        public Guid IdUser { get; set; }
    }
}
