using System.Collections.Generic;
using System.Windows.Forms;

namespace dalvorix
{
   public class TableList
   {
   // The following line must be directly before tableList in order to
   //   be easily grep'ed in quicktables.cs

      List<MetaTable> tableList = new List<MetaTable>();

      public TableList()
      {
      }

      /// <summary>
      /// An index outside the list throws ArgumentOutOfRangeException.
      /// </summary>
      public MetaTable Items(int index)
      {
         return tableList[index];
      }

      /// <summary>
      /// Linear search on CurrentID. Returns the first match, or null if there is none.
      /// </summary>
      public MetaTable getItem(int id)
      {
         for (int i = 0; i < tableList.Count; i++)
         {
            if (Items(i).CurrentID == id)
            {
               return Items(i);
            }
         }
         return null;
      }

   }// class TableList
}
