/*
 * Shows a read-only grid of condition rows and refreshes it whenever the CGVSvc service it
 * observes raises an event. Init stores the service and registers this control as an observer.
 * OnEvent then moves to the UI thread, has the service fill a new DataSet, and binds the named
 * table through DrawTestCondition. Until Init runs, m_Svc is null and every event leaves the grid
 * unchanged. As rows are added, each row's background is set by the first character of its first
 * cell.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ResultModel;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Observer;

                                    

namespace BxGraphViewer2.Gui.Main.TreePane
{
  /// <summary>
  /// ÉpZNVÅ±ÍÚÙð\¦·éÀpiel.
  /// ÄpiÉÍ¬pîÉ{NVÅ±ð\¦·éBB
  /// </summary>
  public class UConditionTab : UserControl , IGVObserver
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGridView gridCondition;
    /// <summary>
    /// Set only by Init and read by OnEvent; null means no rebuild happens.
    /// </summary>
    protected  CGVSvc           m_Svc = null;

#region ÝèpÖ
    //--------------------------------------------------------
    // Function     : protected override void Dispose( bool disposing )
    // Description  : p³³ê½p\[XÌð«ÜÁÞ·ê½ãÉgpµÄ¢éüÙÌÏÌäð¶¸é«ÉÌ¤É|«\[Xã«p[WðNAóÔÉ·éB
    // Parameter    : bool disposing		... «p\[Xª«ÍÍ trueiCONÉ³êÄ¢éðÉ lTRUEj
    // Return       : ú
    // Note         : 
    //--------------------------------------------------------
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null ) ) {
	components.Dispose();
      }
      base.Dispose( disposing );
    }


    //--------------------------------------------------------
    // Function     : private void InitializeComponent()
    // Description  : Rrp[^ÅVÁÉ¶¬³ê½p\bh
    // Parameter    : 
    // Return       : ú (É½
    // Note         : Ä³³¢B
    //--------------------------------------------------------
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UConditionTab));
      this.gridCondition = new System.Windows.Forms.DataGridView();
      ((System.ComponentModel.ISupportInitialize)(this.gridCondition)).BeginInit();
      this.SuspendLayout();
      // 
      // gridCondition
      // 
      this.gridCondition.AllowUserToAddRows = false;
      this.gridCondition.AllowUserToDeleteRows = false;
      this.gridCondition.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.gridCondition.BackgroundColor = System.Drawing.Color.White;
      this.gridCondition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      resources.ApplyResources(this.gridCondition, "gridCondition");
      this.gridCondition.Name = "gridCondition";
      this.gridCondition.ReadOnly = true;
      this.gridCondition.RowHeadersVisible = false;
      this.gridCondition.RowTemplate.Height = 21;
      this.gridCondition.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridCondition.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridCondition_RowsAdded);
      // 
      // UConditionTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridCondition);
      this.Name = "UConditionTab";
      ((System.ComponentModel.ISupportInitialize)(this.gridCondition)).EndInit();
      this.ResumeLayout(false);

    }

#endregion



    //--------------------------------------------------------
    // Function     : public UConditionTab()
    // Description  : RXgN^
    // Parameter    : 
    // Return       : 
    // Note         : 
    //--------------------------------------------------------
    public UConditionTab()
    {
      InitializeComponent();
    }

    //--------------------------------------------------------
    // Function     : public void Init( CGVSvc svc )
    // Description  : RXgN^
    // Parameter    : CGVSvc svc	: KVX
    // Return       : 
    // Note         : 
    //--------------------------------------------------------
    public void Init( CGVSvc svc )
    {
      m_Svc = svc;
      // Registering here is what makes OnEvent start receiving events.
      m_Svc.AddObserver( this );
    }
		

    //--------------------------------------------------------
    // Function     : private void gridCondition_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    // Description  : VO sút
    // Parameter    : object sender								: p[^
    //                DataGridViewRowsAddedEventArgs e	: ft[^XNV
    // Return       : 
    // Note         : 
    //--------------------------------------------------------
    private void gridCondition_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      int row        = e.RowIndex;
      int rows       = e.RowCount;
      string star    = "";

      for( int i=0; i<rows; i++ ){
	// Only the first character of column 0 is read, so each added row must hold a non-empty value
	// there.
	star = gridCondition.Rows[row].Cells[0].Value.ToString().Substring(0,1);

	if( star == "*" ){
	  gridCondition.Rows[row].DefaultCellStyle.BackColor = Color.LightCyan;
	}else{
	  gridCondition.Rows[row].DefaultCellStyle.BackColor = Color.Ivory;
	}
	// Added rows are contiguous from e.RowIndex: an index of 3 with a count of 2 colours rows 3
	// and 4.
	row++;
      }
    }

    //--------------------------------------------------------
    // Function     : private void DrawTestCondition( System.Data.DataTable dt )
    // Description  : ÌÚÙðpl[É¶¬·é
    // Parameter    : System.Data.DataTable dt 	: ÌÚÙÃõƯäQÆ
    // Return       : 
    // Note         : 
    //--------------------------------------------------------
    private void DrawTestCondition( System.Data.DataTable dt ) 
    {
      // Binding a new table rebuilds the rows, which raises RowsAdded and recolours them.
      gridCondition.DataSource = dt;
			
      for( int i=0; i<gridCondition.ColumnCount; i++ ) {
	// Row background colours set in gridCondition_RowsAdded outrank this column default in the
	// WinForms style order.
	gridCondition.Columns[ i ].DefaultCellStyle.BackColor = System.Drawing.Color.White;
	gridCondition.Columns[ i ].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
		
	// Blocking header sorting keeps rows in the order the table gives them.
	gridCondition.Columns[ i ].SortMode = DataGridViewColumnSortMode.NotSortable;
      }
    }


#region IGVObserver o[

    //--------------------------------------------------------
    // Function     : public void OnEvent( CGVEvent gvEvent )
    // Description  : ÌC×Ü·B
    // Parameter    : CGVEvent gvEvent	: [Cxg
    // Return       : 
    // Note         : ÍTu[hðÄ-¢Ü·B
    // 		² ÌCÌÉÍüàý­ÙÇÌêåÆ FðÑoµ»éB
    //		²*ÍpÌîÈÁÄ¢é±Æð¦µÜ·B
    //--------------------------------------------------------
    public void OnEvent( CGVEvent gvEvent )
    {
      // Events may arrive on another thread, so the call is re-sent to the control's thread.
      if( InvokeRequired == true ) {

	DOnEvent d = new DOnEvent( OnEvent );
	// Invoke blocks until the re-entered OnEvent has finished.
	this.Invoke( d , new object []{gvEvent} );
	
      } else {
	switch( gvEvent.Code ) {

	case GVEventCode.Init:
	// Init and CloseBefore rebuild the table with a null settings list, with no result data passed
	// in.
	case GVEventCode.CloseBefore: // Á
	  {
	  if( m_Svc == null ) {
	    break;	
	  }
	  System.Data.DataSet dset = new DataSet();
	  // The same name must be used here and in the Tables lookup, or the lookup finds no table.
	  m_Svc.CreateConditionTable( dset , msgtxt.STR_PRINT_CONDITION , null );
	  DrawTestCondition( dset.Tables[msgtxt.STR_PRINT_CONDITION] );
	    break;
	  }
		
// TBs0409
	case GVEventCode.SelectProfileWithThumbnail:
	case GVEventCode.SelectProfileWithTree:
	// The three selection events share one path, which uses the current result's profile settings
	// when they exist.
	case GVEventCode.SelectProfileWithResult:
// TBs0409		
	  if( m_Svc != null ){
	    DataSet dset = new DataSet();

//TBs0407
	    B3kResultFile data = m_Svc.GetCurrentResultData();
	    if( data != null ) {
	      m_Svc.CreateConditionTable( dset , msgtxt.STR_PRINT_CONDITION,
	      data.ProfileContainer.Profile.GetSettingList() );
	    } else { 
	      // With no current result, this falls back to the same null-list call that Init uses.
	      m_Svc.CreateConditionTable( dset , msgtxt.STR_PRINT_CONDITION, null );
	    }
//TBs0407

	    DrawTestCondition( dset.Tables[msgtxt.STR_PRINT_CONDITION] );
	  }
	  break;

	// Close leaves the grid as it is.
	case GVEventCode.Close: // Á
	  break;
	}
      }
    }

#endregion
  }
}
