#region Using derective


#endregion Using derective

namespace Charting.Graph
{
    /// <summary>
    /// Interface ในการกำหนดค่า
    /// </summary>
    public interface ISignal
    {
        /// <summary>
        /// Select/ Unselect ใช้แสดงในเมนู
        /// </summary>
        bool IsSelect { get; set; }

        /// <summary>
        /// DefaultSelect/ DefaultUnselect ใช้ในการกำหนดให้ load configs ไหม
        /// </summary>
        bool IsDefaultSel { get; set; }

        /// <summary>
        /// ค่า Args 
        /// </summary>
        object[] ArgsVal { get; set; }

        /// <summary>
        /// ใช้ในการคำนวณ
        /// </summary>
        void Compute();

        /// <summary>
        /// กำหนดค่า Args
        /// </summary>
        void SetParams(params object[] args);
    }
}
