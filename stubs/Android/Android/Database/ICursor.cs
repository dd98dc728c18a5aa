// Stand-in for Android.Database.ICursor (Mono.Android): rows of a content query.
namespace Android.Database
{
    public interface ICursor
    {
        bool MoveToFirst();

        int GetColumnIndex(string columnName);

        string GetString(int columnIndex);

        void Close();
    }
}
