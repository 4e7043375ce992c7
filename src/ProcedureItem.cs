/*
 * Holds a named procedure item with its split values, description and alarm text, and copies
 * itself.
 */
namespace MivoZa
{
    public class ProcedureItem
    {     
        public ProcedureItem(string name)
        {
            Name = name;
        }

        /// <summary>
        /// アイテムの名称
        /// </summary>
        public string Name { get; private set; }   	   
        /// <summary>
        /// アイテムに区切り文字で区切った値が入る。
        /// </summary>
        public string[] Value { get; set; }
        /// <summary>
        /// 説明
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// アラーム情報
        /// </summary>
        public string Alarm { get; set; }   

        /// <summary>
        /// 自身のコピーを作成します。
        /// </summary>
        /// <returns>コピーした自身のクラス</returns>
        public ProcedureItem Clone()
        {
            // MemberwiseClone copies fields shallowly, so the copy starts out sharing this item's
            // Value array.
            ProcedureItem obj = (ProcedureItem)MemberwiseClone();
            // A fresh array keeps element edits on the copy from reaching this item; a null Value
            // stays null.
            if (Value != null) obj.Value = (string[])Value.Clone();
            return obj;
        }
    }
}
