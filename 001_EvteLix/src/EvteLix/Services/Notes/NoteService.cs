/*
 * Keeps the local Note table in step with synced notes and prunes it, every method but the private
 * insert wrapper working under the shared databaseLock. SyncNotes matches incoming notes to stored
 * ones by OpmerkingID, DeleteOldNotes drops notes dated before today, and the getters read by
 * local Id, all rows or a caller-supplied filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteLix.Contexts;
using EvteLix.Model;

namespace EvteLix.Services.Notes
{
    public class NoteService : PortusAndroidContext
    {
        /// <summary>
        /// One lookup per incoming note; a match is overwritten by the incoming note but keeps its
        /// local Id so Update targets the same row, otherwise the note is inserted.
        /// </summary>
        public void SyncNotes(List<Note> notes)
        {
            lock (databaseLock)
            {
                foreach (var note in notes)
                {
                    var localNote = Context.Table<Note>()
                        .FirstOrDefault(n => n.OpmerkingID == note.OpmerkingID);

                    if (localNote != null)
                    {
                        var noteId = localNote.Id;

                        localNote = note;
                        localNote.Id = noteId;

                        Update(localNote);
                        continue;
                    }

                    InsertNote(note);
                }
            }
        }

        public void DeleteOldNotes()
        {
            lock (databaseLock)
            {
                var notes = Context.Table<Note>()
                    .ToList();

                if (!notes.Any())
                    return;

                // Compares dates only: a note dated yesterday gives one day, above zero, and is
                // deleted; one dated today gives zero and stays, as does any future-dated note.
                var filteredNotes = notes
                    .Where(note => DateTime.Today.Date - note.Datum.Date > new TimeSpan(0, 0, 0))
                    .ToList();

                foreach (var filteredNote in filteredNotes)
                {
                    Delete(filteredNote);
                }
            }
        }

        public Note GetNoteById(int noteId)
        {
            lock (databaseLock)
            {
                return Context
                    .Table<Note>()
                    .FirstOrDefault(note => note.Id == noteId);
            }
        }

        /// <summary>
        /// Takes no lock itself; its only caller, SyncNotes, already holds databaseLock.
        /// </summary>
        private void InsertNote(Note note)
        {
            Insert(note);
        }

        public List<Note> GetAllNotes()
        {
            lock (databaseLock)
            {
                return Context
                    .Table<Note>()
                    .ToList();
            }
        }

        /// <summary>
        /// The filter is a plain delegate, so it runs row by row in memory.
        /// </summary>
        public List<Note> GetAllNotes(Func<Note, bool> filter)
        {
            lock (databaseLock)
            {
                return Context
                    .Table<Note>()
                    .Where(filter)
                    .ToList();
            }
        }
    }
}
