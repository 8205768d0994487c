/*
 * Holds the action, option, deprecation flag and required permission attached to a menu tree node.
 */
using System;

namespace SelnoVel.Stars
{
	class MenuTreeTag
	{
		public string Action { get; set; }
		public string Option { get; set; }
		public bool Deprecate { get; set; }
		public string RequiredPermission { get; set; }

		public MenuTreeTag()
		{

		}

		public MenuTreeTag(string act, string opt, bool dep, string permission) : this()
		{
			Action = act;
			Option = opt;
			Deprecate = dep;
			RequiredPermission = permission;
		}

		/// <summary>
		/// The shorter constructors all chain to the four-argument one, setting Deprecate to false
		/// and RequiredPermission to null when those arguments are omitted.
		/// </summary>
		public MenuTreeTag(string act,string opt,string permission) : this(act,opt,false,permission)
		{

		}

		public MenuTreeTag(string act, string opt, bool dep) : this(act,opt, dep,null)
		{
			
		}

		public MenuTreeTag(string act, string opt) : this(act,opt,false,null)
		{
		
		}
	}
}
