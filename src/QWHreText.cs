/*
 * Renders UI text that contains <a href=...>...</a> links and reports clicks on them. Before each
 * mesh build, GetOutputText strips the anchor markup, wraps each link's inner text in a color tag
 * and records which vertices the link's characters cover. OnPopulateMesh turns those vertex ranges
 * into rectangles, one per rendered line. OnPointerClick tests the click against those rectangles
 * and raises onHrefClick with the href value, so clicks always match the most recently generated
 * layout.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Beebyte.Obfuscator;

public class QWHreText : Text, IPointerClickHandler
{
	#region 变量
	[SerializeField]
	Color m_hreColor;
	
	/// <summary>
	/// Shared by every instance and reset at the start of each GetOutputText call; ToString copies
	/// the result out before returning.
	/// </summary>
	static readonly StringBuilder s_TextBuilder = new StringBuilder();
	/// <summary>
	/// Href values may not contain '&gt;', whitespace or newlines; the inner text is matched
	/// lazily, and Singleline lets it span line breaks.
	/// </summary>
	static readonly Regex s_HrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
	
	private readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();
	private class HrefInfo
	{
		public int startIndex;
		public int endIndex;
		public string name;
		public string url;
		public readonly List<Rect> boxes = new List<Rect>();
	}
	
	[SerializeField]
	private HrefClickEvent m_OnHrefClick = new HrefClickEvent();
	#endregion

	#region 生成

	[MethodImpl (MethodImplOptions.NoInlining)]
	protected override void OnPopulateMesh(VertexHelper toFill)
	{
		// The base mesh builder reads m_Text, so the rewritten text is swapped in only for that
		// call and then restored, keeping the text property and the next rebuild on the original
		// anchors.
		var orignText = m_Text; //以前的文本 备份下来   
		m_Text = GetOutputText(); //有超链接 会修改文本  改掉了    
		base.OnPopulateMesh(toFill); //生成顶点 
		m_Text = orignText;     //赋值回来  
		
		UIVertex vert = new UIVertex();
		foreach (var hrefInfo in m_HrefInfos)
		{
			hrefInfo.boxes.Clear();
			if (hrefInfo.startIndex >= toFill.currentVertCount)
			{ continue; }

			int startVertIndex = hrefInfo.startIndex;
			toFill.PopulateUIVertex(ref vert, startVertIndex);
			var pos = vert.position;
			var bounds = new Bounds(pos, Vector3.zero);//包围盒
			for (int i = hrefInfo.startIndex, m = hrefInfo.endIndex; i < m; i++)
			{
				if (i >= toFill.currentVertCount)
				{
					break;
				}

				toFill.PopulateUIVertex(ref vert, i);
				pos = vert.position;
				// A vertex left of the box's min x means the link wrapped to a new line: the box
				// so far is stored and a new one starts at that vertex, so x values 100 to 140 and
				// then 0 yield two boxes.
				if (pos.x < bounds.min.x)
				{ // 换行重新添加包围盒     
					hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));
					bounds = new Bounds(pos, Vector3.zero);
				}
				else
				{
					bounds.Encapsulate(pos); //扩展包围盒  
				}
			}
			hrefInfo.boxes.Add(new Rect(bounds.min, bounds.size));//最后包围
		}

	}

	[MethodImpl (MethodImplOptions.NoInlining)]
	protected string GetOutputText()
	{
		s_TextBuilder.Length = 0;
		m_HrefInfos.Clear();
		int indexText = 0;
		foreach (Match match in s_HrefRegex.Matches(text))
		{
			s_TextBuilder.Append(text.Substring(indexText, match.Index - indexText));
            s_TextBuilder.Append(string.Format("<color=#{0}>", m_hreColor.toHex16())); //超链接变色

			var aa = match.Groups[1];
			var ss = match.Groups[2];

			var hrefInfo = new HrefInfo();
			// Indexes assume four vertices per character of the built string, including the color
			// tag just appended. Example: builder length 10 and name "ab" give startIndex 40 and
			// endIndex (10+2-1)*4+3 = 47, so the box loop reads vertices 40 to 46.
			hrefInfo.startIndex = s_TextBuilder.Length * 4;//超链接包围盒

			// The second capture (the inner text) is the visible text, and the first (the href
			// value) is what gets reported as the url.
			hrefInfo.name = ss.Value;

			hrefInfo.endIndex = ((s_TextBuilder.Length + hrefInfo.name.Length - 1) * 4) + 3;

			hrefInfo.url = aa.Value;

			m_HrefInfos.Add(hrefInfo);
			s_TextBuilder.Append(hrefInfo.name);
			s_TextBuilder.Append("</color>");//结束

			indexText = match.Index + match.Length;//后续字符
		}
		
		s_TextBuilder.Append(text.Substring(indexText, text.Length - indexText));
		return s_TextBuilder.ToString();
	}
	#endregion

	/// <summary>
	/// Hyperlink text event.
	/// </summary>
	public HrefClickEvent onHrefClick
	{
		[MethodImpl (MethodImplOptions.NoInlining)]
		get { return m_OnHrefClick; }

		[MethodImpl (MethodImplOptions.NoInlining)]
		set { m_OnHrefClick = value; }
	}

	[Beebyte.Obfuscator.SkipRename]
	[MethodImpl (MethodImplOptions.NoInlining)]
	public void OnPointerClick(PointerEventData eventData)
	{//超链接 点击
		Vector2 lp;
		// Box positions come from local mesh vertices, so the click is first converted into the
		// same local space; the first box that contains it decides the url.
		RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out lp);

		foreach (var hrefInfo in m_HrefInfos)
		{
			var boxes = hrefInfo.boxes;
			for (var i = 0; i < boxes.Count; ++i)
			{
				if (boxes[i].Contains(lp))
				{
					m_OnHrefClick.Invoke(hrefInfo.url);
					return;
				}
			}
		}
	}


	[System.Serializable]
	public class HrefClickEvent : UnityEvent<string> { }


	public Color hreColor { get => m_hreColor; set => m_hreColor = value; }
}
