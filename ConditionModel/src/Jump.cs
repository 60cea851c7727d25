/*
 * Links a start SeqProf to an end SeqProf and keeps a result string naming the finish condition of
 * the link. An instance is built from two profiles, from two profiles and a result string, or read
 * from XML. ReadXml and WriteXml store the result string as an integer code taken from
 * LinkJumpData.JumpOutStringDic, while GetResultCode maps it through the separate FinishBy table.
 * DrawArrowJump draws the link as a bracket of lines ending in an arrow head, with the result
 * string as a label, and sets ActiveLink from a mouse hit test. Equals compares both profiles and
 * the result string.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;
using System.Windows.Forms;

using MelmeVo;
using System.Collections.Generic;

namespace ConditionModel
{
	/// <summary>
	/// Jump の概要の説明です。
	/// </summary>
	[Serializable]
	public class Jump :IXmlSerializable,IAsserEqual<Jump>
	{//シーケンスを中継する為のクラス
		private SeqProf _Start,_End; //はじめと終わりの条件
		/// <summary>
		/// WriteXml uses this string as a key into JumpOutStringDic, and ReadXml sets it back from
		/// the stored code.
		/// </summary>
		private string _resultString; //リンクの終了条件の名前（クリア条件：終了条件）（XMLファイルの編集時に分かりやすいように）
		//UI用
		public System.Drawing.Point StartPoint{ get; set; }
		public System.Drawing.Point EndPoint{ get; set; }
		/// <summary>
		/// Set by DrawArrowJump on every draw to the result of its hit test.
		/// </summary>
		private bool _activeLink;

		public Jump(SeqProf s,SeqProf e)
		{//実際のDBのデータを使って生成
			_Start=s;_End=e;
		}
		public Jump(SeqProf s,SeqProf e,string resultString)
			: this(s, e)
		{//終了条件
			_resultString=resultString;
		}
		/// <summary>
		/// The reader must be positioned on a Jump element; ReadXml consumes the whole element.
		/// </summary>
		public Jump(System.Xml.XmlReader reader)
		{//XmlのValueデータを使って生成
			ReadXml(reader);
		}
		/// <summary>
		/// Maps result strings to codes for GetResultCode; for example, msgtxt.MAX_TIME gives 2.
		/// </summary>
		private static KeyValuePair<string,int>[] FinishBy=
				{
					new KeyValuePair<string,int>(msgtxt.MAX_VOLT,1 ),
					new KeyValuePair<string,int>(msgtxt.MIN_VOLT,20 ),
					new KeyValuePair<string,int>(msgtxt.MAX_TIME,2),
					new KeyValuePair<string,int>(msgtxt.END_MAX_T,7  )};
				//呼出しそれぞれと終了条件の対応
		public int GetResultCode()
		{//終了条件のコードを返す
			// Returns 0 when the result string matches no key in FinishBy, including when it is
			// null. For example, a string equal to msgtxt.MIN_VOLT matches at i=1 and returns 20.
			int Ret = 0;
			for (int i=0;i<FinishBy.Length ;i++) 
			{
				if(FinishBy[i].Key==_resultString)
					return FinishBy[i].Value;
			}
			return Ret;
		}
		public SeqProf Start{get{return _Start;}set{_Start = value;}}
		public SeqProf End{get{return _End;}set{_End=value;}}
		public string ResultString{get{return _resultString;}set{_resultString=value;}}//終了条件
		public bool ActiveLink{get{return _activeLink;}set{_activeLink=value;}}
		/// <summary>
		/// Only the end profile is changed; the start profile is left as it is.
		/// </summary>
		public void DecProfile()
		{//リンク先のプロファイルのIDをデクリメントし、Xmlファイルの保存時に再編成
			_End.DecProfile();
		}
		public Font GetFont()
		{
			//少し小さめにしている
			return new Font("MS UI Gothic",9.0F);
		}
		/// <summary>
		/// x is the column of the vertical segment, no moves the arrow 5 px right per step, and y1
		/// and y2 bound the link vertically. Returns true when the mouse is over the vertical
		/// segment.
		/// </summary>
		public bool DrawArrowJump(System.Drawing.Graphics g,int x,int no,System.Drawing.Point mouse,int y1,int y2)
		{
			Start.Pro=0;
			Pen pen;
			int startPx=DrawConst.SEQ_RECT_TOP_X+10;//少し右に開始点をずらしている
			// For example, no=2 puts the arrow 20 px right of SEQ_RECT_TOP_X plus 10, so arrows
			// with different numbers do not overlap.
			int endPx=DrawConst.SEQ_RECT_TOP_X+10+no*5;
			// The vertical segment runs from 23 px below y1 to 10 px above y2.
			int tmin=y1+23;
			int tmax=y2-10;
			int min=tmin;
			int max=tmax;
			bool ret=false;
			Font font=GetFont();
			Size to=TextRenderer.MeasureText(ResultString, font);
			Point[] p=new Point[4];			
			// A triangle with its tip at (endPx, y2) and its base 3 px higher on both sides; the
			// fourth point repeats the tip.
			p[0]=new Point(endPx,y2);
			p[1]=new Point(endPx+3,y2-3);
			p[2]=new Point(endPx-3,y2-3);
			p[3]=new Point(endPx,y2);
			//アルゴリズムミスがあったので修正
			if(tmin>tmax)
			{
				// The swap applies only to the hit test, because drawing still uses tmin and tmax.
				// For example, y1=100 and y2=110 give tmin=123 and tmax=100, so the test checks
				// between 100 and 123.
				min=tmax;max=tmin;
			}
			//アルゴリズムミスがあったので修正おわり

			if(mouse.X<x+DrawConst.MOUSE_CLICK_X && mouse.X>x-DrawConst.MOUSE_CLICK_X &&  mouse.Y<max && mouse.Y>min)
			{
				// Reached when the mouse is strictly within MOUSE_CLICK_X of x horizontally and
				// strictly between min and max vertically.
				pen=new Pen(Color.Red);
				g.FillPolygon(Brushes.Red, p);
				// Drawing the label at x minus its measured width makes it end at the vertical
				// segment, level with the segment's midpoint.
				ret=ActiveLink=true;
				//リンクの終了条件の文字列の表示
				g.DrawString(ResultString,font,Brushes.Red,x-to.Width,((tmax-tmin)/2+tmin));
			}
			else
			{
				pen=new Pen(Color.Green);
				g.FillPolygon(Brushes.Green, p);
				ret=ActiveLink=false;
				//リンクの終了条件の文字列の表示
				g.DrawString(ResultString,font,Brushes.Gray,x-to.Width,((tmax-tmin)/2+tmin));
			}
			// Draws the vertical segment, the top run from startPx-10 to x, the bottom run from x
			// back to endPx, and the drop from there to the arrow tip at y2.
			g.DrawLine(pen,x,(tmin),x,(tmax));
			g.DrawLine(pen,startPx-10,tmin,x,y1+23);
			g.DrawLine(pen,endPx,tmax,x,tmax);
			g.DrawLine(pen,endPx,tmax,endPx,y2);
			return ret;
		}
		#region IAsserEqual<Jump> メンバ

		/// <summary>
		/// Compares the start profiles, then the end profiles, then the result strings, and stops
		/// at the first difference.
		/// </summary>
		public bool Equals(Jump other)
		{
			if(!Start.Equals(other.Start))
				return false;
			if(!End.Equals(other.End))
				return false;
			if(ResultString!=other.ResultString)
				return false;
			return true;
		}

		public void AssertEqual(Jump other,bool tf)
		{
			// Passes the tf flag through to SeqProf.AssertEqual for both profiles.
			Start.AssertEqual(other.Start,tf);
			End.AssertEqual(other.End,tf);
			bool ng=ResultString!=other.ResultString;
		}
		#endregion
		public Jump Clone()
		{
			// StartPoint, EndPoint and ActiveLink are not copied, so the new Jump starts with
			// their default values.
			return (new Jump(_Start.Clone(),_End.Clone(),_resultString));
		}
		#region Serialize/Deserialize
		public XmlSchema GetSchema()
		{
			throw new NotSupportedException ();
		}
		public void ReadXml(XmlReader reader)
		{
			reader.ReadStartElement("Jump");
			_Start = new SeqProf(reader);
			_End = new SeqProf(reader);
			// The ResultString element holds an integer code; int.Parse throws FormatException if
			// the text is not a number.
			int rs = int.Parse(reader.ReadElementString("ResultString")); 
			//リンク終了条件を文字列で取得
			foreach (KeyValuePair<string,int> kvp in LinkJumpData.JumpOutStringDic)
			{
				// Reverse lookup by value: if several keys share the code the last one found wins,
				// and if none match, _resultString keeps its earlier value.
				if (kvp.Value == rs)
				{
					_resultString = kvp.Key;
				}
			}
			reader.ReadEndElement();
		}
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Jump");
			_Start.WriteXml(writer);
			_End.WriteXml(writer); 
			//リンク終了条件キー値を保存
			int resultCode = LinkJumpData.JumpOutStringDic[_resultString];
			// The elements are written in the order Start, End, ResultString, the same order
			// ReadXml reads them in.
			writer.WriteElementString("ResultString", resultCode.ToString());
			writer.WriteEndElement();
		}
		#endregion
	}
}
