/*
 * Shared delegate and enums: the one-argument handler used for Disposed, user actions, cabinet
 * display kinds and tree image slots.
 */
using System;
using System.Collections.Generic;

namespace SmartCabinet
{
	public delegate void VoidEventHandler(object sender);

	// About User's ACTION
	public enum Action
	{
		None,
		Open,
		Edit
	}

	//ディスプレイタイプ
	public enum DisplayType
	{
		None,
		List,
		Folder,
		Library
	}

	// ツリーイメージ用
	enum TreeViewImageIndex
	{
		/// <summary>
		/// These values are cast to int and used as tree image indexes.
		/// </summary>
		List,
		Forder
	}

}
